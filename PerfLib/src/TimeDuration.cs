/*
 * Times the interval between start() and stop() on the local wall clock, and display() labels the
 * last measured span with the name.
 */
namespace PerfLib
{
    public class TimeDuration
    {
        string m_strName;
        System.DateTime m_startTime;
        System.TimeSpan m_diff;

        public TimeDuration(string strName)
        {
            m_strName = strName;
        }

        public void start()
        {
            m_startTime = System.DateTime.Now;
        }

        public void stop()
        {
            m_diff = System.DateTime.Now - m_startTime;
        }

        public string display()
        {
            // Before any stop() call m_diff is zero, so this shows 00:00:00.
            return ("TimeDuration for " + m_strName + " is \t\t\t" + m_diff.ToString());
        } // display
    } // TimeDuration 
} // namespace PerfLib
