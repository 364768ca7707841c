// Stand-in for IxveMex.UtilityLibrary.WinControls.OutlookBar and its bands and items
// (outside library IxveMex.UtilityLibrary): only the members the eADMIT code calls.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace IxveMex.UtilityLibrary.WinControls
{
	public delegate void OutlookBarItemClickedHandler(OutlookBarBand band, OutlookBarItem item);

	public enum BorderType
	{
		SOLID_WHITE
	}

	public class OutlookBarItem
	{
		public OutlookBarItem(string text, int imageIndex)
		{
			Text = text;
			ImageIndex = imageIndex;
		}

		public string Text { get; set; }
		public int ImageIndex { get; set; }
	}

	public class OutlookBarItemCollection : CollectionBase
	{
		private OutlookBarBand _band;

		internal OutlookBarItemCollection(OutlookBarBand band)
		{
			_band = band;
		}

		public int Add(OutlookBarItem item)
		{
			return List.Add(item);
		}

		public OutlookBarItem this[int index]
		{
			get { return (OutlookBarItem)List[index]; }
		}

		protected override void OnInsertComplete(int index, object value) { _band.Changed(); }
		protected override void OnRemoveComplete(int index, object value) { _band.Changed(); }
		protected override void OnClearComplete() { _band.Changed(); }
	}

	public class OutlookBarBand
	{
		internal OutlookBar Owner;

		public OutlookBarBand(string text)
		{
			Text = text;
			Items = new OutlookBarItemCollection(this);
		}

		public string Text { get; private set; }
		public ImageList SmallImageList { get; set; }
		public ImageList LargeImageList { get; set; }
		public Color Background { get; set; }
		public Color TextColor { get; set; }
		public OutlookBarItemCollection Items { get; private set; }

		internal void Changed()
		{
			if (Owner != null)
				Owner.Rebuild();
		}
	}

	public class OutlookBarBandCollection : CollectionBase
	{
		private OutlookBar _bar;

		internal OutlookBarBandCollection(OutlookBar bar)
		{
			_bar = bar;
		}

		public int Add(OutlookBarBand band)
		{
			return List.Add(band);
		}

		public OutlookBarBand this[int index]
		{
			get { return (OutlookBarBand)List[index]; }
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((OutlookBarBand)value).Owner = _bar;
			_bar.Rebuild();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((OutlookBarBand)value).Owner = null;
			_bar.Rebuild();
		}

		protected override void OnClear()
		{
			foreach (OutlookBarBand band in List)
				band.Owner = null;
		}

		protected override void OnClearComplete() { _bar.Rebuild(); }
	}

	/// <summary>
	/// A bar of bands: one header button per band, the current band's items listed between the
	/// headers above it and those below it. Clicking an item raises ItemClicked.
	/// </summary>
	public class OutlookBar : Panel
	{
		private int _currentBand = 0;
		private ArrayList _headers = new ArrayList();
		private Panel _itemPanel = new Panel();

		public event OutlookBarItemClickedHandler ItemClicked;

		public OutlookBar()
		{
			Bands = new OutlookBarBandCollection(this);
			_itemPanel.AutoScroll = true;
			Controls.Add(_itemPanel);
			BorderType = BorderType.SOLID_WHITE;
			LeftTopColor = SystemColors.Control;
			RightBottomColor = SystemColors.ControlDark;
			AnimationSpeed = 20;
		}

		/// <summary>
		/// This stub only stores AnimationSpeed and switches bands at once through SetCurrentBand
		/// and Rebuild, while the library's bar uses this speed to animate the change of band.
		/// </summary>
		public int AnimationSpeed { get; set; }
		/// <summary>
		/// Here FlatArrowButtons only picks a flat or raised border for the band headers; the stub
		/// has no scroll arrow buttons, and its item list scrolls through the item panel's
		/// AutoScroll.
		/// </summary>
		public bool FlatArrowButtons { get; set; }
		public BorderType BorderType { get; set; }
		public Color LeftTopColor { get; set; }
		public Color RightBottomColor { get; set; }

		public Bitmap BackgroundBitmap
		{
			get { return _itemPanel.BackgroundImage as Bitmap; }
			set { _itemPanel.BackgroundImage = value; }
		}

		public OutlookBarBandCollection Bands { get; private set; }

		public void SetCurrentBand(int index)
		{
			if (index < 0 || index >= Bands.Count)
				return;
			_currentBand = index;
			Rebuild();
		}

		/// <summary>Recreates the band headers and the current band's item buttons.</summary>
		internal void Rebuild()
		{
			SuspendLayout();
			foreach (Control c in _headers)
			{
				Controls.Remove(c);
				c.Dispose();
			}
			_headers.Clear();
			Control[] old = new Control[_itemPanel.Controls.Count];
			_itemPanel.Controls.CopyTo(old, 0);
			_itemPanel.Controls.Clear();
			foreach (Control c in old)
				c.Dispose();
			if (_currentBand >= Bands.Count)
				_currentBand = 0;

			for (int i = 0; i < Bands.Count; i++)
			{
				BandHeader header = new BandHeader(this, Bands[i].Text);
				header.Tag = i;
				header.Click += new EventHandler(OnHeaderClick);
				Controls.Add(header);
				_headers.Add(header);
			}
			if (_currentBand < Bands.Count)
			{
				OutlookBarBand band = Bands[_currentBand];
				_itemPanel.BackColor = band.Background.IsEmpty ? BackColor : band.Background;
				foreach (OutlookBarItem item in band.Items)
				{
					Button b = new Button();
					b.FlatStyle = FlatStyle.Flat;
					b.FlatAppearance.BorderSize = 0;
					b.BackColor = _itemPanel.BackColor;
					b.ForeColor = band.TextColor.IsEmpty ? ForeColor : band.TextColor;
					b.Text = item.Text;
					b.Image = GetImage(band.LargeImageList, item.ImageIndex);
					b.TextImageRelation = TextImageRelation.ImageAboveText;
					b.Tag = item;
					b.Click += new EventHandler(OnItemButtonClick);
					_itemPanel.Controls.Add(b);
				}
			}
			ResumeLayout(false);
			PerformLayout();
			Invalidate();
		}

		private static Image GetImage(ImageList list, int index)
		{
			try
			{
				if (list != null && index >= 0 && index < list.Images.Count)
					return list.Images[index];
			}
			catch (Exception)
			{
			}
			return null;
		}

		private void OnHeaderClick(object sender, EventArgs e)
		{
			SetCurrentBand((int)((Control)sender).Tag);
		}

		private void OnItemButtonClick(object sender, EventArgs e)
		{
			if (ItemClicked != null && _currentBand < Bands.Count)
				ItemClicked(Bands[_currentBand], (OutlookBarItem)((Control)sender).Tag);
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			Rectangle r = ClientRectangle;
			r.Inflate(-1, -1);
			int h = Font.Height + 10;
			int top = r.Top, bottom = r.Bottom;
			for (int i = _headers.Count - 1; i > _currentBand; i--)
			{
				bottom -= h;
				((Control)_headers[i]).Bounds = new Rectangle(r.Left, bottom, r.Width, h);
			}
			for (int i = 0; i <= _currentBand && i < _headers.Count; i++)
			{
				((Control)_headers[i]).Bounds = new Rectangle(r.Left, top, r.Width, h);
				top += h;
			}
			_itemPanel.Bounds = new Rectangle(r.Left, top, r.Width, Math.Max(0, bottom - top));

			int y = 8 + _itemPanel.AutoScrollPosition.Y;
			int w = _itemPanel.ClientSize.Width - 8;
			foreach (Control c in _itemPanel.Controls)
			{
				Button b = (Button)c;
				int ih = Font.Height * 2 + 12 + ((b.Image != null) ? b.Image.Height : 0);
				b.Bounds = new Rectangle(4, y, Math.Max(0, w), ih);
				y += ih + 4;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (BorderType == BorderType.SOLID_WHITE)
				e.Graphics.DrawRectangle(Pens.White, 0, 0, Width - 1, Height - 1);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			Invalidate();
		}

		/// <summary>A band's header button, shaded from LeftTopColor to RightBottomColor.</summary>
		private class BandHeader : Control
		{
			private OutlookBar _bar;

			public BandHeader(OutlookBar bar, string text)
			{
				_bar = bar;
				Text = text;
				SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
					| ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
				Cursor = Cursors.Hand;
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				Rectangle r = ClientRectangle;
				if (r.Width <= 0 || r.Height <= 0)
					return;
				using (LinearGradientBrush brush = new LinearGradientBrush(r, _bar.LeftTopColor, _bar.RightBottomColor, LinearGradientMode.Vertical))
					e.Graphics.FillRectangle(brush, r);
				ControlPaint.DrawBorder3D(e.Graphics, r, _bar.FlatArrowButtons ? Border3DStyle.Flat : Border3DStyle.Raised);
				TextRenderer.DrawText(e.Graphics, Text, _bar.Font, r, _bar.ForeColor,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			}
		}
	}
}
