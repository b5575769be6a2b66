namespace ValleLia.Xamarin.Controls
{
    /// <summary>
    /// A range of numbers, from <see cref="Minimum"/> to <see cref="Maximum"/> (e.g. the quantities a stepper allows).
    /// </summary>
    public class DoubleRange
    {
        public DoubleRange(double minimum, double maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public double Minimum { get; }

        public double Maximum { get; }
    }
}
