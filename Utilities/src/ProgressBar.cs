using System;

namespace Utilities
{
    /// <summary>
    /// Progress of the running job. Jobs call the methods from any thread; the main form
    /// subscribes to Zmiana and reads Tekst, Wartosc and Maksimum (marshalling to its own thread).
    /// </summary>
    public class ProgressBar
    {
        private static readonly ProgressBar _progressBar = new ProgressBar();

        public static ProgressBar GetInstance()
        {
            return _progressBar;
        }

        /// <summary>
        /// Raised after every change of the text, value or maximum.
        /// </summary>
        public event Action Zmiana;

        public string Tekst { get; private set; } = "";
        public int Wartosc { get; private set; }
        public int Maksimum { get; private set; } = 1;

        public void Text(string tekst)
        {
            Tekst = tekst ?? "";
            Zmiana?.Invoke();
        }

        public void Maximum(int maks)
        {
            Maksimum = Math.Max(0, maks);
            Wartosc = Math.Min(Wartosc, Maksimum);
            Zmiana?.Invoke();
        }

        public void ResetBar()
        {
            Wartosc = 0;
            Zmiana?.Invoke();
        }

        public void FillInBar()
        {
            Wartosc = Maksimum;
            Zmiana?.Invoke();
        }

        /// <summary>
        /// One step forward; the value never passes the maximum.
        /// </summary>
        public void IncreaseBar()
        {
            Wartosc = Math.Min(Wartosc + 1, Maksimum);
            Zmiana?.Invoke();
        }
    }
}
