/*
 * Opens a child window at a fixed offset from the StartForm that created it. In picture mode it
 * also drops the border, moves further and resizes.
 */
using System.Windows.Forms;

namespace UPAN_WIN
{
    public partial class ActMode1: Form
    {
        private StartForm parent_form;
        
        public ActMode1(StartForm iParent)
        {
            parent_form = iParent;
            StartPosition = FormStartPosition.Manual;
            this.Left = parent_form.Left + 168;
            this.Top = parent_form.Top + 84;
            InitializeComponent();
            // Runs after InitializeComponent so its 320x240 size and position (188, 143), where
            // 107 + 51 - 15 = 143, replace the designer's 314x238.
            if (Program.isPicMode) SpecInit();
        }

        private void SpecInit()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            this.Left = parent_form.Left + 188;
            this.Top = parent_form.Top + 107 + 51 - 15;
            ClientSize = new System.Drawing.Size(320, 240);
        }
    }
}
