using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Editors.Tests
{
	/// <summary>
	/// Answers the modal dialogs a call opens, one step per dialog, from a timer on the test's
	/// own thread (the dialogs' modal loops run it); dialogs of other threads are left alone.
	/// </summary>
	sealed class DialogDriver : IDisposable
	{
		readonly Queue<Func<Form, bool>> _steps;
		readonly Timer _timer = new Timer();

		public DialogDriver(params Func<Form, bool>[] steps)
		{
			_steps = new Queue<Func<Form, bool>>(steps);
			_timer.Interval = 100;
			_timer.Tick += delegate
			{
				if (_steps.Count == 0) return;
				List<Form> open = new List<Form>();
				foreach (Form f in Application.OpenForms) open.Add(f);
				foreach (Form f in open)
					// only dialogs of this thread: other tests drive theirs at the same time
					if (f.Visible && !f.InvokeRequired && _steps.Peek()(f)) { _steps.Dequeue(); return; }
			};
			_timer.Start();
		}

		public int Left { get { return _steps.Count; } }

		public void Dispose() { _timer.Stop(); _timer.Dispose(); }
	}
}
