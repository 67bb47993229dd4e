/*
 * Drives Form1 and ActMode1 directly, calling their handlers through the Helpers methods and
 * checking their controls and the open forms. The Form1 test swaps the working directory to a
 * temporary folder for the whole test and, in its finally block, puts it back and deletes the
 * folder. The ActMode1 test turns Program.isPicMode on only while the view is built and checked,
 * then turns it off again.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static UPAN_WIN.Tests.Helpers;

namespace UPAN_WIN.Tests
{
    // The forms that nothing in the program opens: Form1 (J15) and ActMode1 (J16)
    public class OtherFormsTests
    {
        [Fact]
        public void Form1SendsDigitsToTheDisplayBoard()
        {
            string folder = TempFolder();
            string previous = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder; // SerialCOM opens "COM3", which Mono takes from here
            try
            {
                using (Form1 form = new Form1())
                {
                    form.Show();
                    RichTextBox log = Field<RichTextBox>(form, "rtbLogger");
                    Field<TextBox>(form, "tbCommand").Text = " 12a3 ";

                    // No Line exists at folder/COM3 yet, so this first send fails and the log gets
                    // the error prefix.
                    Click(form, "btSend_Click");
                    Assert.StartsWith("Ошибка: ", log.Text);
                    // Clearing the log here lets the next send be checked against the whole log
                    // text.
                    Click(form, "btClear_Click");
                    Assert.Equal("", log.Text);

                    // The board sits at folder/COM3, the relative path the form's port name
                    // resolves to while the working directory is the temporary folder.
                    using (Line board = new Line(Path.Combine(folder, "COM3"), display: true))
                    {
                        Click(form, "btSend_Click");
                        // The command is trimmed to "12a3": '1' and '2' go out as 0x31 and 0x32,
                        // the letter as 00 and '3' as 0x33; the zero byte then shows as a space in
                        // "12 3".
                        Assert.Equal("Данные отправлены: 31-32-00-33\r\n", log.Text);
                        Assert.True(Pump(() => board.Text("display.txt") == "12 3", 3000));
                    }

                    Click(form, "button1_Click");
                    // Single fails unless exactly one CustomForm is open, so the button must open
                    // one and only one.
                    Form custom = Application.OpenForms.OfType<CustomForm>().Single();
                    Assert.Equal(FormBorderStyle.None, custom.FormBorderStyle);
                    Assert.Equal(Color.Blue, custom.BackColor);
                    custom.Close();
                }
            }
            finally
            {
                // The working directory is restored before the folder it pointed at is removed.
                Environment.CurrentDirectory = previous;
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ActMode1IsABorderlessViewOverThePanel()
        {
            using (new Line("/dev/ttyUSB_COM4"))
            using (StartForm panel = new StartForm())
            {
                // isPicMode must be set before ActMode1 is constructed, and is cleared in finally
                // so later tests start with it false.
                Program.isPicMode = true;
                try
                {
                    ActMode1 view = new ActMode1(panel);
                    Assert.Equal(FormBorderStyle.None, view.FormBorderStyle);
                    Assert.Equal(new Size(320, 240), view.ClientSize);
                    // The view is placed at a fixed offset of 188 by 143 from the panel's top-left
                    // corner.
                    Assert.Equal(new Point(panel.Left + 188, panel.Top + 143), view.Location);
                }
                finally
                {
                    Program.isPicMode = false;
                }
            }
        }
    }
}
