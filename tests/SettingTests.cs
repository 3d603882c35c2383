/*
 * Checks how Setting.LoadIni reads the ini in the distribution's Exhibition folder. It covers
 * which section and keys it matches, what it keeps from quoted and padded values, which defaults
 * it falls back to, and how it reports a value that is not a number.
 */
using System;
using System.IO;
using Xunit;

namespace VR_Start.Tests
{
    /// <summary>
    /// Setting.LoadIni reads Exhibition/FPSControllerParameter.ini through the kernel32 stand-in.
    /// </summary>
    public class SettingTests
    {
        private static void WriteIni(Dist dist, string text)
        {
            File.WriteAllText(dist.File_("FPSControllerParameter.ini"), text);
        }

        [Fact]
        public void LoadIni_finds_keys_without_the_trailing_spaces_it_passes_and_falls_back_to_the_defaults()
        {
            using (Dist dist = new Dist())
            {
                // The same key under [other] is ignored, while the padded section name and the
                // upper-case, space-padded key still match. screen4 is never read because screen3
                // is missing, so the screen values stop at the first gap in the numbering.
                WriteIni(dist, "; operation parameters\r\n[other]\r\nrotateSpeed_mouse_lower=9\r\n[ Setting ]\r\n" +
                               "rotateSpeed_mouse_lower=5\r\n  ROTATESPEED_MOUSE_UPPER =  40  \r\nrotateSpeed_mouse_caption=\"マウス 感度\"\r\n" +
                               "screen1=800x600\r\nscreen2=1024x768\r\nscreen4=1920x1080\r\n");
                Setting setting = new Setting();
                setting.LoadIni();

                Assert.Equal(5m, setting.rotateSpeed_mouse.lower);
                Assert.Equal(40m, setting.rotateSpeed_mouse.upper);
                Assert.Equal("マウス 感度", setting.rotateSpeed_mouse.caption);
                Assert.Equal(50m, setting.rotateSpeed_arrow.upper);
                Assert.Equal("矢印キーの反応速度(向き)", setting.rotateSpeed_arrow.caption);
                Assert.Equal(0.5, setting.mouseSmoothingRate.defaultValue);
                Assert.True(setting.update.defaultValue);
                Assert.Equal(new[] { "800x600", "1024x768" }, setting.screen.values);
            }
        }

        [Fact]
        public void LoadIni_names_the_key_whose_value_is_not_a_number()
        {
            using (Dist dist = new Dist())
            {
                WriteIni(dist, "[setting]\r\nmoveSpeed_pc_point=one\r\n");
                // LoadIni throws a plain Exception, and its message carries the failing key after
                // a colon.
                Exception e = Assert.Throws<Exception>(() => new Setting().LoadIni());
                Assert.Contains(":moveSpeed_pc_point", e.Message);
            }
        }
    }
}
