/*
 * Converts a UTF-8 settings file into a Shift_JIS copy while the main window is being built, then
 * closes the window. The constructor runs the conversion, which copies the source line by line
 * into the new file and deletes the source afterwards. When the source is absent, nothing is
 * written or deleted.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace InitFileConvert
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        #region コンストラクタ

        public MainWindow()
        {
            InitializeComponent();

            InitFileConvert();

            Close();
            return;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// Init.CLDの文字コードをUTF-8からShift_JISに変換する。
        /// </summary>
        private void InitFileConvert()
        {
            String FilePath = AppDomain.CurrentDomain.BaseDirectory + @"..\rData\Init.CLD";
            if (File.Exists(FilePath))
            {
                Encoding UTF8 = Encoding.UTF8;
                Encoding SJIS = Encoding.GetEncoding("Shift_JIS");

                // Both paths resolve against the executable's folder. Characters with no Shift_JIS
                // form are written with the encoding's default replacement.
                using (StreamWriter writer = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + @"..\rData\Init-Dest.CLD", false, SJIS))
                {
                    using (StreamReader reader = new StreamReader(FilePath, UTF8))
                    {
                        String str = null;
                        // ReadLine drops each line ending and WriteLine adds Environment.NewLine,
                        // so the copy gets uniform endings and a final newline.
                        while ((str = reader.ReadLine()) != null)
                        {
                            writer.WriteLine(str);
                        }
                        writer.Flush();
                    }
                }
                // This runs only after both streams are disposed, so an exception while copying
                // skips the delete and keeps the source.
                File.Delete(FilePath);
            }
            return;
        }

        #endregion
    }
}
