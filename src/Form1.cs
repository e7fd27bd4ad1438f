/*
 * On load, the picker is filled from the saved target and a second form is shown at its saved
 * position, and a one-second timer is started. The button saves the picker's value. Each tick
 * counts down from that saved setting, not from the picker, so a picked time takes effect only
 * after it is saved.
 */
using System;
using System.Windows.Forms;
using countdown.Properties;

namespace countdown
{
    public partial class Form1 : Form
    {
        internal Form2 form2;

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // A stored value outside the picker's MinDate–MaxDate range, such as
                // DateTime.MinValue, throws here, and the picker then keeps its default value.
                dateTimePicker1.Value = Settings.Default.zmdatetime;
            }
            catch (ArgumentOutOfRangeException)
            {
                //还没有保存过目标时间
            }
            form2 = new Form2();
            form2.Location = Settings.Default.timeLocation;
            form2.Show();
            timer1.Start();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Settings.Default.zmdatetime = dateTimePicker1.Value;
            Settings.Default.Save();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            TimeSpan left = Settings.Default.zmdatetime - DateTime.Now;
            if (left < TimeSpan.Zero)
            {
                left = TimeSpan.Zero;
            }
            // The days are written separately because "hh" holds only the hours part, 0–23; for
            // example, 1 day 2 h 0 m 29 s gives "1天 02:00:29".
            form2.label1.Text = left.Days + "天 " + left.ToString("hh\\:mm\\:ss");
        }
    }
}
