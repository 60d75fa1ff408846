/*
 * Shows one question as a numbered row of radio buttons, A to E plus "*" and "-", whose checked
 * button's Tag is the answer read and written through Value. On Load the row is cut to
 * PublicVars.CurPaperInfo.NoOfAnswers letters and the "*" and "-" buttons are moved up beside the
 * last letter. Clicks and letter, digit, M and N keys all set Value, and the background then shows
 * focus or the answer. Keys on any button reach OnQKeyDown subscribers first, then this control's
 * own handling.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using SelvaRa.Common;

namespace SelvaRa.Marker
{
    public partial class QControl : UserControl
    {
        public delegate void QKeyDownHandle(QControl s, KeyEventArgs e);

        public event QKeyDownHandle OnQKeyDown
        {
            add { _keydown += value; }
            remove { _keydown -= value; }
        }

        private QKeyDownHandle _keydown = null;

        public QControl()
        {
            InitializeComponent();
        }
         
     

        /// <summary>
        /// Maps an answer slot to its button after the row is cut, with the slots past the letters
        /// taking the "*" and "-" buttons. With NoOfAnswer 3, slots 0 to 2 give A1 to A3, 3 gives
        /// A6, 4 gives A7, and 5 or any negative slot gives null.
        /// </summary>
        public RadioButton this[int i]
        {
            get
            {
                if (i > NoOfAnswer + 1) 
                    return null;
                else if (i == NoOfAnswer)
                    return A6;
                else if (i == NoOfAnswer + 1)
                    return A7;
                else if (i == 0)
                    return A1;
                else if (i == 1)
                    return A2;
                else if (i == 2)
                    return A3;
                else if (i == 3)
                    return A4;
                else if (i == 4)
                    return A5;
                else if (i == 5)
                    return A6;
                else if (i == 6)
                    return A7;
                else return null;
            }

        }
        public int NoOfAnswer
        {
            get
            {
                return PublicVars.CurPaperInfo.NoOfAnswers;
            }
        }
        /// <summary>
        /// Shown as "N." in lblNumber, but only copied there on Load, so set it before the control
        /// loads.
        /// </summary>
        public int QNumber  = 0;
        
        private void QControl_Load(object sender, EventArgs e)
        {
            ArrayList ar = new ArrayList();
            ar.Add(A1);
            ar.Add(A2);
            ar.Add(A3);
            ar.Add(A4);
            ar.Add(A5);
            ar.Add(A6);
            ar.Add(A7);

            // Hides the unused letters, then moves A7 before A6: with 4 answers A7 takes A6's old
            // spot (129, 3) and A6 takes A5's (109, 3), whereas moving A6 first would put both at
            // 109.
            for (int i = NoOfAnswer; i < 5; i++)
            {
                ((Control)ar[i]).Visible = false;
                ((Control)ar[i]).Enabled = false;
            }
            
            ((Control)ar[6]).Location = ((Control)ar[NoOfAnswer + 1]).Location;
            ((Control)ar[5]).Location = ((Control)ar[NoOfAnswer]).Location;
            // Trims the control to end at the right edge of A7, wherever it was moved.
            this.Width = ((Control)ar[6]).Left + ((Control)ar[6]).Width;
            lblNumber.Text = QNumber.AsString() + ".";
            this.PreviewKeyDown += new PreviewKeyDownEventHandler(QControl_PreviewKeyDown);
        }

        void QControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            this.Focus();
        
           
        }

      
        
        
        private void A1_GotFocus(object sender, EventArgs e)
        {
            this.Focus();
        }
        /// <summary>
        /// Focus wins over the answer colour; letter answers leave the background transparent.
        /// </summary>
        private void BkPaint(bool focused)
        {

            if (focused)
                this.BackColor = Color.Yellow;
            else if (Value == "*")
                this.BackColor = Color.Blue;
            else if (Value == "-")
                this.BackColor = Color.Green;
            else
                this.BackColor = Color.Transparent;
            
        }
        private void Parent_MouseMove(Object sender, MouseEventArgs e)
        {
            BkPaint(false);
        }

        /// <summary>
        /// The getter gives the Tag of the first checked button, or "-" when none is checked. The
        /// setter checks the button whose Tag equals the value and unchecks the rest, so a value
        /// matching no Tag leaves none checked and reads back as "-".
        /// </summary>
        public string Value
        {
            get
            {
                 
                foreach (Control z in Controls)
                {
                    if (z is RadioButton)
                    {
                        RadioButton t = (RadioButton)z;
                        if (t.Checked)
                            return t.Tag.AsString();
                    }
                }

                return "-";
            }
            set
            {
                foreach (Control z in Controls)
                {
                    if (z is RadioButton)
                    {
                        RadioButton t = (RadioButton)z;
                        if (t.Tag.AsString() == value)
                            t.Checked = true;
                        else
                            t.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Keys outside the listed characters are dropped. Base OnKeyDown is not called, so the
        /// control's own KeyDown event is not raised from here.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if ("ABCDE*-MN12345".IndexOf(StringFunctions.UpperCase(((char)e.KeyValue).AsString())) < 0)
            {
                return;
            }
            // Key codes 97 and up are read as lowercase letters, so with 4 answers codes 97 to 100
            // set A to D.
            if ((e.KeyValue >= 65 && e.KeyValue <= 64 + NoOfAnswer)
                || (e.KeyValue >= 97 && e.KeyValue <= 96 + NoOfAnswer))
            {
                Value = StringFunctions.UpperCase(((char)e.KeyValue).AsString());
                
            }
            // Digits shift by 16 to a letter: '3' is 51, plus 16 is 67, "C". Digit 0 would give
            // "@", but the filter above has already dropped it.
            if (e.KeyValue >= 48  && e.KeyValue <= 48  +  NoOfAnswer)
            {
                Value = ((char)(e.KeyValue + 16)).AsString();
            }
            if (StringFunctions.UpperCase(((char)e.KeyValue).AsString()) == "N")
            {
                Value = "-";
            }
            if (StringFunctions.UpperCase(((char)e.KeyValue).AsString()) == "M")
            {
                Value = "*";
            }
            // Repaints the background for the new answer, without the focus colour.
            Parent_MouseMove(null, null);
        }
        /// <summary>
        /// Shared KeyDown handler of every button; subscribers see the key before the answer
        /// changes.
        /// </summary>
        private void A1_KeyDown(object sender, KeyEventArgs e)
        {
            if (_keydown != null)
                _keydown(this, e);
            OnKeyDown(e);
        }
        /// <summary>
        /// Shared Click handler; a click on the number label only takes focus.
        /// </summary>
        private void A1_Click(object sender, EventArgs e)
        {
            if (sender is RadioButton)
                Value = ((RadioButton)sender).Tag.AsString();
            this.Focus();
        }

        /// <summary>
        /// Shared by the buttons' and label's MouseUp and the control's MouseDown; takes focus,
        /// then passes the mouse event on keyed by this control.
        /// </summary>
        private void A1_MouseDown(object sender, MouseEventArgs e)
        {
            this.Focus();
            this.OnGotFocus(null);
            this.RaiseMouseEvent(this, e);
        }
        protected override void OnGotFocus(EventArgs e)
        {           
            base.OnGotFocus(e);
        }

        /// <summary>
        /// Yellow while the control or any child has focus.
        /// </summary>
        private void QControl_Paint(object sender, PaintEventArgs e)
        {
            bool f = this.Focused;

            foreach (Control c in Controls)
                f = f || c.Focused;
            BkPaint(f);
        }
        
    }
    
}
