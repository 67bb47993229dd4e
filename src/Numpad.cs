/*
 * Collects keypad input as a string for a label on another tab page. The constructor seeds the
 * text from the target label, treating "0" and "0.00" as empty, and switches the form to the
 * tbpNumpad page. AddSymbol, RemoveLastSymbol and onACClick edit that text and return it for
 * display. onOKClick copies it to the label, returns to the original page and asks the form to
 * send settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace UPAN_WIN
{
    class Numpad
    {
        private StringBuilder input_string;
        private Label target_label;
        private Label numpad_label;
        private string sender_tab_page;
        private StartForm parent_form;
        public Numpad (Label iTarget_control, 
            string iSender_tab_page, StartForm iParent, Label iNumpad_label = null)
        {
            this.target_label = iTarget_control;
            this.sender_tab_page = iSender_tab_page;
            this.parent_form = iParent;
            if (iNumpad_label != null)
            {
                this.numpad_label = iNumpad_label;
            }


            // Starting empty means the first key replaces the zero instead of being appended: "0"
            // then "5" gives "5", not "05".
            if (this.target_label.Text == "0" || this.target_label.Text == "0.00")
            {
                this.input_string = new StringBuilder();
            }
            else
            {
                this.input_string = new StringBuilder(this.target_label.Text);
            }

            if (this.numpad_label != null)
            {
                // numpad_label is written only here; later edits return the text for the caller to
                // show.
                this.numpad_label.Text = this.input_string.ToString();
            }

            this.parent_form.TabSelector("tbpNumpad");
        }

        public string AddSymbol(string iSymbol)
        {
            string output_str = "";

            this.input_string.Append(iSymbol);
            output_str = this.input_string.ToString();

            return output_str;
        }


        public string RemoveLastSymbol()
        {
            string output_str = "";

            if (this.input_string.Length > 0)
            {
                this.input_string.Remove(this.input_string.Length - 1, 1);
            }

            output_str = this.input_string.ToString();

            return output_str;
        }


        public float GetInputNumber()
        {
            float output_result = 0.0f;

            string tmp_str = this.input_string.ToString().Trim();

            // When parsing fails, TryParse leaves 0, so empty or malformed input gives 0; parsing
            // follows the current culture's decimal separator.
            float.TryParse(tmp_str, out output_result);

            return output_result;
        }


        public void onOKClick()
        {
            this.target_label.Text = this.input_string.ToString();

            this.parent_form.TabSelector(this.sender_tab_page);

            // Any label other than lbSpeedZadano sends the command "stub".
            string cmd = "stub";

            if (this.target_label.Name == "lbSpeedZadano")
            {
                cmd = "change_speed_zadano";
            }

            parent_form.SendSettingsToController(cmd);
        }

        public void onEscClick()
        {
            this.parent_form.TabSelector(this.sender_tab_page);
        }

        /// <summary>
        /// Replaces the builder rather than clearing it and returns the empty string.
        /// </summary>
        public string onACClick()
        {
            string output_str = "";

            this.input_string = new StringBuilder();

            output_str = this.input_string.ToString();

            return output_str;
        }

    }
}
