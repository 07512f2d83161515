using System;
using System.Windows.Forms;

namespace TimesheetSidekick
{
    /// <summary>
    /// A question with three answers: the buttons return Yes, No and Cancel in that order, and the
    /// button whose result is defaultResult answers to Enter.
    /// </summary>
    public partial class FormQuestionBox : Form
    {
        public FormQuestionBox(string title, string heading, string question, string button1, string button2, string button3, DialogResult defaultResult)
        {
            InitializeComponent();

            Text = title;
            lblHeading.Text = heading;
            lblQuestion.Text = question;
            btn1.Text = button1;
            btn2.Text = button2;
            btn3.Text = button3;

            foreach (Button b in new Button[] { btn1, btn2, btn3 })
            {
                if (b.DialogResult == defaultResult)
                {
                    AcceptButton = b;
                    ActiveControl = b;
                }
            }
        }
    }
}
