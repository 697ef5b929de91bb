/*
 * User control that hosts a borderless TextBox filling it inside a 3-pixel padding, and paints its
 * own one-pixel border in that padding. Value, PasswordChar, Multiline and BackColor pass straight
 * through to the inner box. ValueStatus and BorderColor are kept here and applied by
 * SetColorByStatus and OnPaint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace alsaRio.Klase
{
    /// <summary>
    /// Unutrašnje polje kontrole _edittext: tekst polje bez okvira, a okvir se crta bojom BorderColor.
    /// </summary>
    public class _textbox : UserControl
    {
        private TextBox txtValue = new TextBox();
        private Color _borderColor = Color.FromArgb(128, 128, 128);
        private ValueStatusEnum _valueStatus;

        /// <summary>
        /// Read only by SetColorByStatus; changing it recolors nothing until that method runs
        /// again.
        /// </summary>
        public bool myFocused = false;

        public _textbox()
        {
            txtValue.BorderStyle = BorderStyle.None;
            // With AutoSize off, the fill dock can stretch the box to any height instead of one
            // fixed by the font.
            txtValue.AutoSize = false;
            txtValue.Dock = DockStyle.Fill;
            Padding = new Padding(3);
            ResizeRedraw = true;
            Controls.Add(txtValue);
        }

        public string Value
        {
            get { return txtValue.Text; }
            set { txtValue.Text = value; }
        }

        public ValueStatusEnum ValueStatus
        {
            get { return _valueStatus; }
            set
            {
                _valueStatus = value;
                SetColorByStatus();
            }
        }

        public char PasswordChar
        {
            get { return txtValue.PasswordChar; }
            set { txtValue.PasswordChar = value; }
        }

        public bool Multiline
        {
            get { return txtValue.Multiline; }
            set { txtValue.Multiline = value; }
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                // The inner box covers almost the whole control, so it must take the color too.
                txtValue.BackColor = value;
            }
        }

        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Declared with new, so only calls made through a _textbox reference move focus to the
        /// inner box; a call through Control runs the base method.
        /// </summary>
        public new bool Focus()
        {
            return txtValue.Focus();
        }

        /// <summary>
        /// Boja teksta po statusu: Error crveno, Warning zeleno, Info plavo; inače crno, a bez fokusa tamno sivo.
        /// </summary>
        public void SetColorByStatus()
        {
            switch (_valueStatus)
            {
                case ValueStatusEnum.Error: txtValue.ForeColor = Color.Red; break;
                case ValueStatusEnum.Warning: txtValue.ForeColor = Color.Green; break;
                case ValueStatusEnum.Info: txtValue.ForeColor = Color.Blue; break;
                default: txtValue.ForeColor = myFocused ? Color.Black : Color.FromArgb(64, 64, 64); break;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A one-pixel pen draws the right and bottom lines on Width-1 and Height-1; for a
            // width of 100 the right line lands on x = 99, the last visible column.
            using (Pen pen = new Pen(_borderColor))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }
}
