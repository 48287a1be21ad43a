/*
 * Sets up one installed client program on first use. On load it finds which known executable sits
 * beside this tool and sets the Windows time and short-date formats. On confirm it checks an
 * optional eight-character validation code and hands the trimmed configuration key to the matching
 * Config customization. It then optionally starts AppLoader.exe, marks its config file read-only
 * and closes. RunAppExe and Common.BrandKey are set by the load and text-change handlers and read
 * later by the confirm handler.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

namespace AppConfig
{
    public partial class Main : Form
    {
        /// <summary>
        /// 启动程序1 ClubExeFile
        /// </summary>
        public const string ClubExeFile = "SportClubUI.exe";

        /// <summary>
        ///  启动程序2 HeaderExeFile
        /// </summary>
        public const string HeaderExeFile = "SportHeaderUI.exe";

        /// <summary>
        /// 启动程序3 BatExeFile
        /// </summary>
        public const string BatExeFile = "SportClubBat.exe";

        /// <summary>
        /// LCType selectors for GetLocaleInfo/SetLocaleInfo; only the time and short-date ones are
        /// passed to SetLocaleInfo below.
        /// </summary>
        public const int LOCALE_SLONGDATE = 0x20; //长日期
        public const int LOCALE_SSHORTDATE = 0x1F; //短日期
        public const int LOCALE_STIME = 0x1003; //时间

        [DllImport("kernel32.dll", EntryPoint = "GetSystemDefaultLCID")]
        public static extern int GetSystemDefaultLCID();

        /// <summary>
        /// Binds the ANSI entry point, so the format strings are marshaled as ANSI text.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetLocaleInfoA")]
        public static extern int SetLocaleInfo(int Locale, int LCType, string lpLCData);

        /// <summary>
        /// Shared by generation and check, so a typed code must be exactly as long as the generated
        /// prefix.
        /// </summary>
        private const int ValidCodeLength = 8;

        /// <summary>
        /// Full path returned by Directory.GetFiles; null if no known executable was found, and
        /// Main_Load then exits.
        /// </summary>
        private string RunAppExe;
        public Main()
        {
            InitializeComponent();
        }

        private void Main_Load(object sender, EventArgs e)
        {
            SetAppExe();

            // Nothing to configure, so the tool quits before showing the form.
            if (string.IsNullOrEmpty(RunAppExe))
            {
                Application.Exit();
                return;
            }
            // The head-office/branch choice only matters for the batch executable, so the group
            // box appears only then.
            if (RunAppExe.ToLower().EndsWith(BatExeFile.ToLower()))
            {
                this.gbBatSelection.Visible = true;
            }
            else
            {
                this.gbBatSelection.Visible = false;
            }

            SetDateTimeFormat();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtConfigKey.Text))
            {
                return;
            }

            // The field is visible only when txtConfigKey_TextChanged found IsValidCode equal to
            // "1" for the current key.
            if (this.txtValidCode.Visible)
            {
                // Common.BrandKey already holds the trimmed key here, because the text-change
                // handler sets it on every edit.
                if (!AuthorizationCodeCheck(this.txtValidCode.Text, "AppConfig", DateTime.Now.Date, Common.BrandKey.ToLower()))
                {
                    MessageBox.Show("验证码不正确");
                    return;
                }
            }

            Common.BrandKey = this.txtConfigKey.Text.Trim();

            //初始化配置
            try
            {
                // Matching is by file-name suffix, ignoring case. The batch program picks its
                // variant from the radio buttons. An unmatched name returns without closing the
                // form.
                if (RunAppExe.ToLower().EndsWith(ClubExeFile.ToLower()))
                {
                    Config config = new Config();
                    config.CustomizeClub(Common.BrandKey, RunAppExe);
                }
                else if (RunAppExe.ToLower().EndsWith(HeaderExeFile.ToLower()))
                {
                    Config config = new Config();
                    config.CustomizeHeader(Common.BrandKey, RunAppExe);
                }
                else if (RunAppExe.ToLower().EndsWith(BatExeFile.ToLower()) && this.rdoClub.Checked)
                {
                    Config config = new Config();
                    config.CustomizeBatClub(Common.BrandKey, RunAppExe);
                }
                else if (RunAppExe.ToLower().EndsWith(BatExeFile.ToLower()) && this.rdoHeader.Checked)
                {
                    Config config = new Config();
                    config.CustomizeBatHeader(Common.BrandKey, RunAppExe);
                }
                else if (RunAppExe.ToLower().EndsWith("SportClubBodyCheck.exe".ToLower()))
                {
                    Config config = new Config();
                    config.CustomizeClubBodyCheck(Common.BrandKey, RunAppExe);
                }
                else
                {
                    return;
                }
            }
            catch(Exception ex)
            {
                // Any failure during customization is reported as a bad configuration key, and the
                // form stays open for another try.
                ex.ToString();
                MessageBox.Show("配置代码有误，请与管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (this.checkRun.Checked)
            {
                // Starts the loader only after configuration succeeded.
                RunApp();
            }

            // Relative name, resolved against the process's current directory rather than the
            // startup folder.
            FileInfo file = new FileInfo("AppLoader.exe.config");
            if(file.Exists)
            {
                file.IsReadOnly = true;
                file.Attributes = FileAttributes.ReadOnly;

            }

            // Blocks the UI thread for two seconds before closing.
            Thread.Sleep(2000);
            Close();
        }

        /// <summary>
        /// 需要启动的AppExe
        /// </summary>
        private void SetAppExe()
        {
            // Takes the first match in the order GetFiles returns. If several known executables
            // are present, which one is chosen depends on that order.
            string[] files = Directory.GetFiles(Application.StartupPath);
            foreach (var file in files)
            {
                if (file.ToLower().EndsWith(ClubExeFile.ToLower())
                    || file.ToLower().EndsWith(HeaderExeFile.ToLower())
                    || file.ToLower().EndsWith("SportClubBodyCheck.exe".ToLower())
                    || file.ToLower().EndsWith(BatExeFile.ToLower()))
                {
                    RunAppExe = file;
                    return;
                }
            }
        }

        /// <summary>
        /// 启动程序
        /// </summary>
        private void RunApp()
        { 
            try
            {
                if (!string.IsNullOrEmpty(RunAppExe))
                {
                    Process process = new Process();
                    // Launches the loader, not RunAppExe itself; RunAppExe only decides whether
                    // anything is launched.
                    process.StartInfo.FileName = "AppLoader.exe";
                    process.Start();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("启动程序失败：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtConfigKey_TextChanged(object sender, EventArgs e)
        {
            Common.BrandKey = this.txtConfigKey.Text.Trim();

            string isValidCode = null;

            try
            {
                // Any exception here, including a null property value, is swallowed, leaving
                // isValidCode null so the validation fields are hidden.
                var propertyInfo = Config.GetPropertyInfo(Common.BrandKey, "IsValidCode");
                if (propertyInfo != null)
                {
                    isValidCode = propertyInfo.GetValue(new object(), null).ToString();
                }
            }
            catch
            {
            }

            // The head-office executable never asks for a validation code, whatever the key's
            // setting.
            if (isValidCode == "1" && !RunAppExe.ToLower().EndsWith(HeaderExeFile.ToLower()))
            {
                this.lblValidCode.Visible = true;
                this.txtValidCode.Visible = true;
            }
            else
            {
                this.lblValidCode.Visible = false;
                this.txtValidCode.Visible = false;
            }
        }

        /// <summary>
        /// Changes the system default locale's time format to HH:mm:ss and its short-date format to
        /// yyyy-MM-dd.
        /// </summary>
        public void SetDateTimeFormat()
        {
            try
            {
                int LCID = GetSystemDefaultLCID();
                SetLocaleInfo(LCID, LOCALE_STIME, "HH:mm:ss");
                SetLocaleInfo(LCID, LOCALE_SSHORTDATE, "yyyy-MM-dd");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Any exception, such as a null source, counts as a failed check.
        /// </summary>
        private static bool AuthorizationCodeCheck(string source, string funCode, DateTime date, string content)
        {
            try
            {
                if (source.Length != ValidCodeLength)
                {
                    return false;
                }
                // Both of these key spellings map to the same content, so they accept the same
                // codes.
                if (content.ToLower() == "norviria2")
                {
                    content = "norviria";
                }
                string code = AuthorizationCodeGeneration(funCode, date, content);

                // Both strings are eight characters, so this prefix test amounts to a
                // case-insensitive equality.
                if (code.ToLower().StartsWith(source.ToLower()))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        private static string AuthorizationCodeGeneration(string funCode, DateTime date, string content)
        {
            // The hashed text is the content, then the function code, then the date as six digits:
            // two-digit year, month and day. The code therefore changes every day.
            string hashContent = GetMD5HashFromString(content + funCode + date.Date.ToString("yyMMdd"));
            // Keeps the first eight uppercase hex characters and replaces characters that are easy
            // to misread. For example, the prefix 1F0A22B0 becomes 5F3A22B3.
            return hashContent.ToUpper().Substring(0, ValidCodeLength).Replace('0', '3').Replace('O', 'V').Replace("1", "5").Replace("L", "K");
        }

        private static string GetMD5HashFromString(string str)
        {
            MD5CryptoServiceProvider md5cp = new MD5CryptoServiceProvider();
            byte[] buffer1 = System.Text.Encoding.UTF8.GetBytes(str);
            byte[] hashBuffer = md5cp.ComputeHash(buffer1);
            md5cp.Clear();
            string D = "";
            for (int i = 0; i < hashBuffer.Length; i++)
            {
                // Pads each byte to two hex digits, so 0x0A gives "0A" rather than "A", and the
                // 16-byte hash gives 32 characters.
                D = D + hashBuffer[i].ToString("X").PadLeft(2, '0');
            }
            return D.ToUpper();
        }

    }
}
