/*
 * A progress-reporting contract: Begin starts it, SetRange, SetText, StepTo and Increment update
 * it, IsAborting reports cancellation, and End finishes it.
 */
namespace IxveMex.eADMIT.Editors_v1
{
#region Interfaces

	public interface IProgressCallback
	{
		void Begin(int minimum, int maximum);

		void Begin();

		void SetRange(int minimum, int maximum);

		void SetText(string text);

		void StepTo(int val);

		void Increment(int val);

		bool IsAborting { get; }

		void End();
	}

#endregion
}
