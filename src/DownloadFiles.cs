using System.Collections.Generic;

namespace VR_Start
{
    /// <summary>
    /// 事前ダウンロードする1フォルダ分(会場またはブース)のファイル
    /// </summary>
    public class DOWNLOAD_FILES
    {
        /// <summary>
        /// ブースID。会場そのものは -1。
        /// </summary>
        public int id;
        public string path;
        public string updated_at;
        public List<DOWNLOAD_FILE> downloadFileList = new List<DOWNLOAD_FILE>();

        public DOWNLOAD_FILES(int id, string path, string updated_at)
        {
            this.id = id;
            this.path = path;
            this.updated_at = updated_at;
        }
    }

    public class DOWNLOAD_FILE
    {
        public string fileName;
        public string uri;

        public DOWNLOAD_FILE(string fileName, string uri)
        {
            this.fileName = fileName;
            this.uri = uri;
        }
    }
}
