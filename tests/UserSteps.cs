using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace sqldbmon.Tests
{
  /// <summary>
  /// Acts as a user on the dialogs a test's own call opens: each step waits until a form of its
  /// type is shown, then runs on it. Forms left open after ten seconds are closed, so a broken
  /// dialog fails its test instead of hanging it.
  /// </summary>
  internal sealed class UserSteps
  {
    private readonly Queue<KeyValuePair<Type, Action<Form>>> m_Steps = new Queue<KeyValuePair<Type, Action<Form>>>();
    private readonly Timer m_Timer = new Timer();
    private DateTime m_Deadline;

    public UserSteps On<T>(Action<T> step) where T : Form
    {
      m_Steps.Enqueue(new KeyValuePair<Type, Action<Form>>(typeof(T), f => step((T)f)));
      return this;
    }

    public void Start()
    {
      m_Deadline = DateTime.Now.AddSeconds(10);
      m_Timer.Interval = 50;
      m_Timer.Tick += Tick;
      m_Timer.Start();
    }

    public bool AllDone
    {
      get { return m_Steps.Count == 0; }
    }

    public static T Find<T>(Form form, string name) where T : Control
    {
      return (T)form.Controls.Find(name, true).Single();
    }

    private void Tick(object sender, EventArgs e)
    {
      List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
      if (DateTime.Now > m_Deadline)
      {
        m_Timer.Dispose();
        open.ForEach(f => f.Close());
        return;
      }
      Form form = open.LastOrDefault(f => f.GetType() == m_Steps.Peek().Key);
      if (form != null)
      {
        Action<Form> step = m_Steps.Dequeue().Value;
        if (m_Steps.Count == 0)
        {
          m_Timer.Dispose();
        }
        form.BeginInvoke(step, form);
      }
    }
  }
}
