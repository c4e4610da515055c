/*
 * Declares a progress-reporting contract with begin, range, text, stepping, abort check and end
 * members.
 */
namespace Privifen.Library.Data.Did
{
    internal interface IProgressCallback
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
}
