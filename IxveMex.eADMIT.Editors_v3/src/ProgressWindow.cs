namespace IxveMex.eADMIT.Editors_v3
{
	using System;
	using System.Drawing;
	using System.Threading;
	using System.Windows.Forms;
	using IxveMex.eADMIT.Common;

	/// <summary>
	/// Modal progress box for work done on a worker thread. The caller queues the work with this
	/// window as its state and calls ShowDialog; the worker reports through IProgressCallback,
	/// which may be called from any thread, and calls End when done, which closes the box.
	/// Cancel (or closing the box) only asks the worker to stop: IsAborting turns true and the
	/// box stays until End, which then returns DialogResult.Cancel instead of OK.
	/// </summary>
	public class ProgressWindow : System.Windows.Forms.Form, IProgressCallback
	{
		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button btnCancel;

		// Set once the window can take Invoke calls; a worker may start before ShowDialog.
		private ManualResetEvent _initEvent = new ManualResetEvent(false);
		private volatile bool _abort = false;
		private volatile bool _ended = false;

		private delegate void RangeInvoker(int minimum, int maximum);
		private delegate void TextInvoker(string text);
		private delegate void IncrementInvoker(int val);

		public ProgressWindow()
		{
			InitializeComponent();
			this.Icon = Constants.APP_ICON;
		}

		private void InitializeComponent()
		{
			this.lblText = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblText
			// 
			this.lblText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblText.Location = new System.Drawing.Point(12, 12);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(376, 48);
			this.lblText.Text = "Starting...";
			// 
			// progressBar
			// 
			this.progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.progressBar.Location = new System.Drawing.Point(12, 66);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(376, 20);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.Location = new System.Drawing.Point(313, 98);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// ProgressWindow
			// 
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(400, 133);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Name = "ProgressWindow";
			this.ResumeLayout(false);
		}

		#region IProgressCallback

		public void Begin(int minimum, int maximum)
		{
			_initEvent.WaitOne();
			Invoke(new RangeInvoker(DoBegin), new object[] { minimum, maximum });
		}

		public void Begin()
		{
			_initEvent.WaitOne();
			Invoke(new MethodInvoker(DoBegin));
		}

		public void SetRange(int minimum, int maximum)
		{
			_initEvent.WaitOne();
			Invoke(new RangeInvoker(DoSetRange), new object[] { minimum, maximum });
		}

		public void SetText(String text)
		{
			_initEvent.WaitOne();
			Invoke(new TextInvoker(DoSetText), new object[] { text });
		}

		public void StepTo(int val)
		{
			_initEvent.WaitOne();
			Invoke(new IncrementInvoker(DoStepTo), new object[] { val });
		}

		public void Increment(int val)
		{
			_initEvent.WaitOne();
			Invoke(new IncrementInvoker(DoIncrement), new object[] { val });
		}

		/// <summary>
		/// True once the user asked to cancel.
		/// </summary>
		public bool IsAborting
		{
			get { return _abort; }
		}

		/// <summary>
		/// Closes the box: OK when the work ran through, Cancel when the user cancelled.
		/// </summary>
		public void End()
		{
			_initEvent.WaitOne();
			Invoke(new MethodInvoker(DoEnd));
		}

		#endregion

		#region UI thread side

		private void DoBegin(int minimum, int maximum)
		{
			DoBegin();
			DoSetRange(minimum, maximum);
		}

		private void DoBegin()
		{
			btnCancel.Enabled = true;
			progressBar.Value = progressBar.Minimum;
		}

		private void DoSetRange(int minimum, int maximum)
		{
			progressBar.Minimum = minimum;
			progressBar.Maximum = maximum;
			progressBar.Value = minimum;
		}

		private void DoSetText(string text)
		{
			lblText.Text = text;
		}

		private void DoStepTo(int val)
		{
			// Values outside the range are clamped instead of throwing.
			progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, val));
		}

		private void DoIncrement(int val)
		{
			DoStepTo(progressBar.Value + val);
		}

		private void DoEnd()
		{
			_ended = true;
			// Setting the result closes a modal box.
			this.DialogResult = _abort ? DialogResult.Cancel : DialogResult.OK;
			if (!this.Modal)
				this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			RequestAbort();
		}

		private void RequestAbort()
		{
			if (_abort)
				return;
			_abort = true;
			btnCancel.Enabled = false;
			lblText.Text = "Cancelling, please wait...";
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The handle exists now, so the worker's Invoke calls can be taken.
			_initEvent.Set();
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// Until the worker calls End, closing only asks it to stop.
			if (!_ended)
			{
				e.Cancel = true;
				RequestAbort();
			}
			base.OnClosing(e);
		}

		#endregion
	}
}
