/*
 * Declares a progress-reporting contract with range and position updates, status text, an abort
 * flag to poll, and Begin/End calls.
 */
using System;

namespace IxveMex.eADMIT.Editors_v3
{
	public interface IProgressCallback
	{
		void Begin(int minimum, int maximum);
		void Begin();
		void SetRange(int minimum, int maximum);
		void SetText(String text);
		void StepTo(int val);
		void Increment(int val);
		
		bool IsAborting
		{
			get;
		}

		void End();
	}
}
