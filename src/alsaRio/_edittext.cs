/*
 * A labeled text field control: a label at the left edge and a _textbox beside it, with Caption,
 * Value, PasswordChar and Multiline passed through to them. Colors come from three inputs,
 * ValueStatus, focus and Enabled, and SetColorByStatus recomputes label color, border and
 * background whenever the status setter, Enter, Leave or EnabledChanged fires. Error state lives
 * in the public hasErrors, errorTitle and errorText fields, which the inner box's Validating
 * handler resets and IsValid reads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace alsaRio
{
    public partial class _edittext : UserControl
    {
        /// <summary>
        /// IsValid passes only while this is zero; any value set from outside is cleared the next
        /// time the inner box validates.
        /// </summary>
        public int hasErrors = 0;
        public string errorTitle = "";
        public string errorText = "";

        /// <summary>
        /// True between Enter and Leave; together with Enabled it picks the color branch in
        /// SetColorByStatus.
        /// </summary>
        bool myFocused;
        private ValueStatusEnum _valueStatus;

        [DefaultValue(ValueStatusEnum.Normal)]
        [Description("Tip statusa text polja: Normal, Error - crveno, Warring - zeleno, Info - plavo")]
        public ValueStatusEnum ValueStatus
        {
            get { return _valueStatus; }
            set 
            {
                // The inner box gets the status before this control recolors, so both show the
                // same state.
                _valueStatus = value;
                txtText.ValueStatus = value;
                SetColorByStatus();
            }
        }

        public _edittext()
        {
            InitializeComponent();
            myFocused = false;
        }

        [DefaultValue("Polje:")]
        [Description("Tekst labele sa desne strane polja (lblText.Text)")]
        public string Caption
        {
            get { return lblText.Text; }
            set { lblText.Text = value; }
        }

        [Description("Vrednost tekst polja (txtText.Value)")]
        public string Value
        {
            get { return txtText.Value; }
            set { txtText.Value = value; }
        }

        [Description("Karakter kod kucanja lozinke")]
        public char PasswordChar
        {
            get { return txtText.PasswordChar; }
            set { txtText.PasswordChar = value; }
        }

        [Description("Oznaka da li da se koristi prikaz u više redova")]
        [DefaultValue(false)]
        public bool Multiline
        {
            get { return txtText.Multiline; }
            set { txtText.Multiline = value; }
        }

        private void _edittext_Resize(object sender, EventArgs e)
        {
            // The box fills the width left after the label, less one pixel: with a control width
            // of 300 and label width of 100, the box is 199 wide.
            txtText.Width = this.Width - lblText.Width - 1;
        }

        private void _edittext_Enter(object sender, EventArgs e)
        {
            myFocused = true;
            txtText.myFocused = true;
            txtText.SetColorByStatus();
            SetColorByStatus();
        }

        private void _edittext_Leave(object sender, EventArgs e)
        {
            myFocused = false;
            txtText.myFocused = false;
            txtText.SetColorByStatus();
            SetColorByStatus();
        }

        /// <summary>
        /// Blends with weight (index + 100) / 200 toward to, after clamping index to -100..100.
        /// Index 0 gives the midpoint: black toward Red gives R = 0 - (0 - 255) * 0.5 = 127.5,
        /// truncated to 127. If either color is Transparent, the other is returned unchanged, so
        /// the Normal status leaves the base colors as they are.
        /// </summary>
        private Color ColorAverage(Color from, Color to, int index)
        {
            if (to == Color.Transparent)
                return from;
            else if (from == Color.Transparent)
                return to;
            else
            {
                if (index < -100)
                    index = -100;
                else if (index > 100)
                    index = 100;

                int R = (int)(from.R - (from.R - to.R) * ((index + 100.0f) / 200.0f));
                int G = (int)(from.G - (from.G - to.G) * ((index + 100.0f) / 200.0f));
                int B = (int)(from.B - (from.B - to.B) * ((index + 100.0f) / 200.0f));
                return Color.FromArgb(R, G, B);
            }
        }

        private void SetColorByStatus()
        {
            Color focusedColor = Color.FromArgb(0, 96, 255);
            Color normalColor = Color.FromArgb(0, 0, 0);
            Color statusColor;
       
            switch(ValueStatus)
            {
                case ValueStatusEnum.Normal:  statusColor = Color.Transparent; break;
                case ValueStatusEnum.Error:   statusColor = Color.Red; break;
                case ValueStatusEnum.Warning: statusColor = Color.Green; break;
                case ValueStatusEnum.Info:    statusColor = Color.Blue; break;
                default:       statusColor = Color.Transparent; break;
            }

            // Aktivan - promene boje
            if (Enabled == true && myFocused == true)
            {
                // When focused, the label is blue blended halfway with the status color, and the
                // background is white.
                lblText.ForeColor = ColorAverage(focusedColor, statusColor, 0);
                txtText.BorderColor = ColorAverage(Color.FromArgb(128, 128, 128), statusColor, 0);
                txtText.BackColor = Color.FromArgb(255, 255, 255);
            }
            else if (Enabled == true && myFocused == false)
            {
                lblText.ForeColor = ColorAverage(normalColor, statusColor, 0);
                txtText.BorderColor = ColorAverage(Color.FromArgb(128, 128, 128), statusColor, 0);
                txtText.BackColor = Color.FromArgb(192, 191, 175);
            }
            else if (Enabled == false && myFocused == false)
            {
                // Index -70 gives a weight of 0.15, so disabled colors stay close to their base
                // with only a faint status tint.
                lblText.ForeColor = ColorAverage(normalColor, statusColor, -70);
                txtText.BorderColor = ColorAverage(Color.FromArgb(128, 128, 128), statusColor, -70);
                txtText.BackColor = ColorAverage(Color.FromArgb(218, 208, 200), statusColor, -70);
            }
        }
        
        private void lblText_Click(object sender, EventArgs e)
        {
            // Clicking the label moves focus into the text box.
            txtText.Focus();
        }

        private void _edittext_EnabledChanged(object sender, EventArgs e)
        {
            // Keeps the inner box's enabled state in step before recoloring for the new state.
            txtText.Enabled = Enabled;
            SetColorByStatus();
        }

        /// <summary>
        /// Metoda koja je zadužena za proveru vrednosti kontrole
        /// </summary>
        [Description("Metoda koja je zadužena za proveru vrednosti kontrole")]
        public bool IsValid()
        {
            return hasErrors == 0;
        }

        private void _textbox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Each validation of the inner box clears all three error fields.
            hasErrors = 0;
            errorTitle = "";
            errorText = "";
        }
    }
}
