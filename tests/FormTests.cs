/*
 * Real Form1 instances are driven on the test thread. Each test sets Settings.Default.zmdatetime
 * before showing the form, so that Load and the timer read that value. ShowAndTick pumps messages
 * until the first tick writes form2's label.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using countdown.Properties;
using Xunit;

namespace countdown.Tests
{
    public class FormTests
    {
        /// <summary>
        /// Show raises Load, which creates form2 and starts the timer. Ticks are only delivered
        /// while messages are pumped, which is why DoEvents runs every 20 ms for up to 5 s; if no
        /// tick arrives in that time, an empty label is returned. form2 is not owned by form1, so
        /// it is closed explicitly.
        /// </summary>
        static string ShowAndTick()
        {
            using (Form1 form1 = new Form1())
            {
                form1.Show();
                DateTime until = DateTime.Now.AddSeconds(5);
                while (form1.form2.label1.Text == "" && DateTime.Now < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                form1.form2.Close();
                return form1.form2.label1.Text;
            }
        }

        [Fact]
        public void TimerShowsTimeLeftOnForm2()
        {
            // About a second later, at the first tick, roughly 1 day 2 h 0 m 29 s remain, so only
            // the part before the seconds is checked.
            Settings.Default.zmdatetime = DateTime.Now.AddDays(1).AddHours(2).AddSeconds(30);
            Assert.StartsWith("1天 02:00:", ShowAndTick());
        }

        [Fact]
        public void PastTargetShowsZero()
        {
            Settings.Default.zmdatetime = DateTime.Now.AddMinutes(-5);
            // Five minutes in the past would give a negative span, which is clamped to zero.
            Assert.Equal("0天 00:00:00", ShowAndTick());
        }

        [Fact]
        public void ButtonSavesTargetAndNextStartShowsIt()
        {
            DateTime now = DateTime.Now;
            DateTime target = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second).AddDays(10);
            using (Form1 form1 = new Form1())
            {
                form1.Show();
                form1.dateTimePicker1.Value = target;
                form1.button1.PerformClick();
                form1.form2.Close();
            }
            // Clearing the in-memory value before Reload shows that the target really came from
            // the saved store.
            Settings.Default.zmdatetime = DateTime.MinValue;
            Settings.Default.Reload();
            Assert.Equal(target, Settings.Default.zmdatetime);
            using (Form1 form1 = new Form1())
            {
                form1.Show();
                Assert.Equal(target, form1.dateTimePicker1.Value);
                form1.form2.Close();
            }
        }

        [Fact]
        public void UnsavedTargetKeepsPickerValue()
        {
            // MinValue is below the picker's MinDate, so Load catches the assignment error and the
            // picker keeps its default, the current time.
            Settings.Default.zmdatetime = DateTime.MinValue;
            using (Form1 form1 = new Form1())
            {
                form1.Show();
                Assert.True(form1.dateTimePicker1.Value > DateTime.Now.AddDays(-1));
                form1.form2.Close();
            }
        }
    }
}
