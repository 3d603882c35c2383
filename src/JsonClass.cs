/*
 * Data contracts for the JSON exchanged by the launcher. Each DataMember Name gives the exact JSON
 * key, and the property carries the C# name. Nested types mirror the JSON nesting: VE_AUTH holds
 * exhibitions with their halls, and VE_HALL holds booths and their file lists. VE_VERSION drives
 * FormUpdate's download and file updates. Dates and times are kept as plain strings without
 * parsing.
 */
using System;
using System.Runtime.Serialization;

namespace VR_Start
{
    /// <summary>
    /// バージョンチェックで使われるversion.txtに記載する内容
    /// </summary>
    [DataContract()]
    public class VE_VERSION
    {
        /// <summary>
        /// FormUpdate downloads from this URL and names the saved file after its last path segment.
        /// That name must end in .7z or .zip to be removed by the cleanup in InstallThread.
        /// </summary>
        [DataMember(Name = "file_url")]
        public string File_url { get; set; }

        [DataMember(Name = "entry_url")]
        public string Entry_url { get; set; }

        [DataMember(Name = "help_url")]
        public string Help_url { get; set; }

        [DataMember(Name = "version")]
        public string Version { get; set; }

        /// <summary>
        /// These four lists hold paths relative to the install target. The copy lists are also
        /// relative to the single top folder inside the archive. FormUpdate skips entries that
        /// resolve outside those folders. A null list makes the whole update fail.
        /// </summary>
        [DataMember(Name = "delete_files")]
        public string[] Delete_files { get; set; }

        [DataMember(Name = "delete_folders")]
        public string[] Delete_folders { get; set; }

        [DataMember(Name = "copy_files")]
        public string[] Copy_files { get; set; }

        [DataMember(Name = "copy_folders")]
        public string[] Copy_folders { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "category")]
        public string Category { get; set; }

    }

    [DataContract()]
    public class VE_USER
    {
        /// <summary>
        /// The empty-string defaults apply to instances created with new, so these properties start
        /// as "" rather than null.
        /// </summary>
        [DataMember(Name = "invitecode")]
        public string InviteCode { get; set; } = "";

        [DataMember(Name = "email")]
        public string Email { get; set; } = "";

    }


    [DataContract()]
    public class VE_HALLINFO
    {
        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

    }

    [DataContract()]
    public class VE_EXHIBITION
    {
        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "start_datetime")]
        public string Start_datetime { get; set; }

        [DataMember(Name = "end_datetime")]
        public string End_datetime { get; set; }

        /// <summary>
        /// Each exhibition carries only the id and name of its halls. The full hall data, with
        /// booths and files, is the separate VE_HALL type.
        /// </summary>
        [DataMember(Name = "halls")]
        public VE_HALLINFO[] Halls { get; set; }

    }

    [DataContract()]
    public class VE_AUTH
    {
        [DataMember(Name = "exhibitions")]
        public VE_EXHIBITION[] Exhibitions { get; set; }


        [DataMember(Name = "token")]
        public string Token { get; set; }

    }

    [DataContract()]
    public class VE_FILE
    {
        /// <summary>
        /// The JSON key here is camelCase (fileName), unlike the snake_case keys elsewhere. Keys
        /// must match the Name exactly, including case.
        /// </summary>
        [DataMember(Name = "fileName")]
        public string FileName { get; set; }

        [DataMember(Name = "uri")]
        public string Uri { get; set; }

    }

    [DataContract()]
    public class VE_UPDATED_ATS
    {
        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "updated_at")]
        public string Updated_at { get; set; }

    }
    [DataContract()]
    public class VE_FILES
    {
        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "files")]
        public VE_FILE[] Files { get; set; }

    }

    [DataContract()]
    public class VE_BOOTHS
    {
        /// <summary>
        /// Holds two parallel arrays keyed by id: file lists per id, and update timestamps per id.
        /// </summary>
        [DataMember(Name = "files")]
        public VE_FILES[] Files { get; set; }

        [DataMember(Name = "updated_ats")]
        public VE_UPDATED_ATS[] Updated_ats { get; set; }

    }

    [DataContract()]
    public class VE_HALL
    {
        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "updated_at")]
        public string Updated_at { get; set; }

        [DataMember(Name = "booths")]
        public VE_BOOTHS Booths { get; set; }

        [DataMember(Name = "files")]
        public VE_FILE[] Files { get; set; }

        [DataMember(Name = "hallSize")]
        public int HallSize { get; set; }
    }


    [DataContract()]
    public class VE_UPDATED_AT
    {
        [DataMember(Name = "updated_at")]
        public string Updated_at { get; set; }

    }

    [DataContract()]
    public class VE_CODE
    {
        [DataMember(Name = "result")]
        public bool Result { get; set; }

        [DataMember(Name = "errorMessage")]
        public string ErrorMessage { get; set; }

        [DataMember(Name = "errorCode")]
        public int ErrorCode { get; set; }

        /// <summary>
        /// Nullable, so these ids can hold no value, which the plain int ErrorCode cannot.
        /// </summary>
        [DataMember(Name = "exhibition_id")]
        public int? Exhibition_id { get; set; }

        [DataMember(Name = "hall_id")]
        public int? Hall_id { get; set; }

    }



    [DataContract()]
    public class VE_MAIL
    {
        [DataMember(Name = "result")]
        public bool Result { get; set; }

    }


    [DataContract()]
    public class VE_ERROR
    {
        [DataMember(Name = "code")]
        public int Code { get; set; }

        [DataMember(Name = "message")]
        public string Message { get; set; }

    }

    [DataContract()]
    public class VE_ERROR_RESPONSE
    {
        [DataMember(Name = "error")]
        public VE_ERROR Error { get; set; }

    }

    /// <summary>
    /// 展示アプリの操作パラメータ FPSControllerParameter.json
    /// </summary>
    [DataContract()]
    public class VE_FPSControllerParameter
    {
        /// <summary>
        /// Properties can be renamed freely, but changing any Name here breaks the match with keys
        /// already written in FPSControllerParameter.json.
        /// </summary>
        [DataMember(Name = "rotateSpeed_mouse")]
        public double RotateSpeed_mouse { get; set; }

        [DataMember(Name = "rotateSpeed_arrow")]
        public double RotateSpeed_arrow { get; set; }

        [DataMember(Name = "moveSpeed_pc")]
        public double MoveSpeed_pc { get; set; }

        [DataMember(Name = "moveSpeed_wheel")]
        public double MoveSpeed_wheel { get; set; }

        [DataMember(Name = "dashMoveSpeedRate")]
        public double DashMoveSpeedRate { get; set; }

        [DataMember(Name = "cameraPitchUpperLimit")]
        public double CameraPitchUpperLimit { get; set; }

        [DataMember(Name = "cameraPitchUnderLimit")]
        public double CameraPitchUnderLimit { get; set; }

        [DataMember(Name = "mouseSmoothingRate")]
        public double MouseSmoothingRate { get; set; }

        [DataMember(Name = "optionRotateSpeedRate")]
        public double OptionRotateSpeedRate { get; set; }

        [DataMember(Name = "optionMoveSpeedRate")]
        public double OptionMoveSpeedRate { get; set; }

        [DataMember(Name = "optionEnvironmentRate")]
        public double OptionEnvironmentRate { get; set; }

        [DataMember(Name = "optionBGMRate")]
        public double OptionBGMRate { get; set; }

        [DataMember(Name = "optionBGMName")]
        public string OptionBGMName { get; set; }

        [DataMember(Name = "showroomBGMRate")]
        public double ShowroomBGMRate { get; set; }

        [DataMember(Name = "showroomBGMName")]
        public string ShowroomBGMName { get; set; }

        [DataMember(Name = "boothRangeUnderLimit")]
        public double BoothRangeUnderLimit { get; set; }

        [DataMember(Name = "boothObjectRangeUnderLimit")]
        public double BoothObjectRangeUnderLimit { get; set; }

        [DataMember(Name = "boothRange")]
        public double BoothRange { get; set; }

        [DataMember(Name = "boothObjectRange")]
        public double BoothObjectRange { get; set; }

        [DataMember(Name = "gammaValue")]
        public double GammaValue { get; set; }

        [DataMember(Name = "qualityLevel")]
        public int QualityLevel { get; set; }

        [DataMember(Name = "dataValidTime")]
        public double DataValidTime { get; set; }

        [DataMember(Name = "sendRecordTime")]
        public double SendRecordTime { get; set; }

        [DataMember(Name = "screenWidth")]
        public int ScreenWidth { get; set; }

        [DataMember(Name = "screenHeight")]
        public int ScreenHeight { get; set; }

        [DataMember(Name = "isRangeAutoControl")]
        public bool IsRangeAutoControl { get; set; }

        [DataMember(Name = "isFullScreen")]
        public bool IsFullScreen { get; set; }

    }

}
