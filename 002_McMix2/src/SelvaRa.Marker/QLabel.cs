/*
 * Shows the column letters A to E, "*" and "-" as labels, and on Load hides and moves them just as
 * QControl does with its buttons, so both follow the same layout for
 * PublicVars.CurPaperInfo.NoOfAnswers.
 */
using System;
using System.Windows.Forms;
using SelvaRa.Common;
using System.Collections;

namespace SelvaRa.Marker
{
    public partial class QLabel : UserControl
    {

        public QLabel()
        {
            InitializeComponent();
        }

        public int NoOfAnswer
        {
            get
            {
             return PublicVars.CurPaperInfo.NoOfAnswers;
            }
        }

        private void QLabel_Load(object sender, EventArgs e)
        {
            ArrayList ar = new ArrayList();
            ar.Add(A1);
            ar.Add(A2);
            ar.Add(A3);
            ar.Add(A4);
            ar.Add(A5);
            ar.Add(A6);
            ar.Add(A7);

            // With 3 answers D and E are hidden, A7 ("-") moves to E's spot and A6 ("*") to D's,
            // and the width then ends at A7's right edge.
            for (int i = NoOfAnswer; i < 5; i++)
            {
                ((Control)ar[i]).Visible = false;
                ((Control)ar[i]).Enabled = false;
            }
            
            ((Control)ar[6]).Location = ((Control)ar[NoOfAnswer + 1]).Location;
            ((Control)ar[5]).Location = ((Control)ar[NoOfAnswer]).Location;
            this.Width = ((Control)ar[6]).Left + ((Control)ar[6]).Width;
           
        }

    }
}
