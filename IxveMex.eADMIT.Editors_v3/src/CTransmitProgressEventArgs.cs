/*
 * Carries the data of one progress report: title, subtitle, description, how many records are done
 * and how many there are in total. Everything except the stored sender can be changed after
 * construction.
 */
using System;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Summary description for TransmitProgressEventArgs.
	/// </summary>
	public class CTransmitProgressEventArgs: EventArgs
	{
		private object _sender;
		private string _title;
		private string _subTitle;
		private string _description;
		private int _processedCount;
		private int _totalRecords;

		/// <summary>
		/// No checks are made on the values. TotalRecords may be zero, or less than ProcessedCount,
		/// so a handler computing a percentage must guard the division.
		/// </summary>
		public	CTransmitProgressEventArgs( object sender
												, string Title
												, string SubTitle
												, string Description
												, int ProcessedCount
												, int TotalRecords)
		{
			_sender = sender;
			_title = Title;
			_subTitle = SubTitle;
			_description = Description;
			_processedCount = ProcessedCount;
			_totalRecords = TotalRecords;
		}

		public string Title
		{
			get { return _title;	}
			set { _title = value;	}
		}

		public string SubTitle
		{
			get { return _subTitle;		}
			set { _subTitle = value;	}
		}

		public string Description
		{
			get { return _description;	}
			set { _description = value;	}
		}

		public int ProcessedCount
		{
			get {return _processedCount; }
			set { _processedCount = value; }
		}

		public int TotalRecords
		{
			get {return _totalRecords; }
			set {_totalRecords = value;}
		}

		/// <summary>
		/// A read-only copy of the object handed to the constructor. It is separate from the sender
		/// argument an event handler receives.
		/// </summary>
		public object sender
		{
			get { return _sender; }
		}
	}
}
