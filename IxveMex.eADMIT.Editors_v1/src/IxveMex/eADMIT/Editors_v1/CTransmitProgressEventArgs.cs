namespace IxveMex.eADMIT.Editors_v1
{
    using System;

    /// <summary>
    /// Summary description for CTransmitProgressEventArgs.
    /// </summary>
    public class CTransmitProgressEventArgs : EventArgs
    {
        /// <summary>
        /// The sender is fixed at construction and has no setter, while the other values may be
        /// changed by a handler.
        /// </summary>
        private object _sender;					// The originator of the progress event
        private string _title;					// The title for the event
        private string _subTitle;				// The subtitle for the event
        private string _description;			// The description for the event
        /// <summary>
        /// No check ties ProcessedCount to TotalRecords; a consumer computing a percentage must
        /// guard against a zero total.
        /// </summary>
        private int _processedCount;			// The count of progress events processed
        private int _totalRecords;				// The total count of progress events
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sender">The sender of the progress event</param>
        /// <param name="Title">The title of the progress action</param>
        /// <param name="SubTitle">The subtitle of the progress action</param>
        /// <param name="Description">The description of the progress action</param>
        /// <param name="ProcessedCount">The count of records processed</param>
        /// <param name="TotalRecords">The total number of records to be processed</param>
        public CTransmitProgressEventArgs(object sender, string Title, string SubTitle, string Description, int ProcessedCount, int TotalRecords)
        {
            // Save the variables
            _sender = sender;
            _title = Title;
            _subTitle = SubTitle;
            _description = Description;
            _processedCount = ProcessedCount;
            // TotalRecords is stored as given, so zero or negative totals pass through unchanged.
            _totalRecords = TotalRecords;
        }
        /// <summary>
        /// The title of the progress action
        /// </summary>
        public string Title
        {
            get 
			{ 
				return _title; 
			}
			set
			{
				_title = value;
			}
        }
        /// <summary>
        /// The sub-title of the progress action
        /// </summary>
        public string SubTitle
        {
            get 
			{ 
				return _subTitle; 
			}
			set
			{
				_subTitle = value;
			}
        }
        /// <summary>
        /// The Description of the progress action
        /// </summary>
        public string Description
        {
            get 
			{ 
				return _description; 
			}
			set
			{
				_description = value;
			}
        }
        /// <summary>
        /// The Processed count of records completed by the action
        /// </summary>
        public int ProcessedCount
        {
            get 
			{ 
				return _processedCount; 
			}
			set
			{
				_processedCount = value;
			}
        }
        /// <summary>
        /// The Total count of records to be processes by the action
        /// </summary>
        public int TotalRecords
        {
            get 
			{ 
				return _totalRecords; 
			}
			set
			{
				_totalRecords = value;
			}
        }
        /// <summary>
        /// The sender of the progress event
        /// </summary>
        public System.Object sender
        {
            // Lowercase name keeps it apart from the EventArgs-style sender parameter of handlers;
            // read-only by design of the shown code.
            get
            {
                return _sender;
            }
        }
    }
}
