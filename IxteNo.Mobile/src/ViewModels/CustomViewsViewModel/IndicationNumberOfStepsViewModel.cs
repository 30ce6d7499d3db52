/*
 * Builds the state for a step indicator from two strings: the step being shown and the total
 * number of steps. The constructor computes everything once. It sets fixed hex colours for
 * ordinary and current steps, sets one flag for a total of four, five or six steps, and sets one
 * flag for the current step from one to six. The bound view reads these to pick its layout and
 * highlight the current step. Every property setter raises PropertyChanged with its own name, so
 * the bindings refresh whenever a value is assigned.
 */
using System.ComponentModel;
namespace IxteNo.Mobile.ViewModels.CustomViewsViewModel
{
    public class IndicationNumberOfStepsViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            // The null-conditional call lets the constructor assign properties before any view has
            // subscribed. Those early notifications go nowhere, and a binding attached later reads
            // the values already stored.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// These are plain fields, so they raise no PropertyChanged. Reassigning either one after
        /// construction does not rebuild the colours or flags, because
        /// LayoutBuilderByCurrentNumberOfStep runs only from the constructor.
        /// </summary>
        public string CurrentNumberOfStep;
        public string MaxNumberOfSteps;

        /// <summary>
        /// The colour properties hold hex strings such as "#FFFFFF" rather than colour objects, so
        /// the view is left to interpret them.
        /// </summary>
        private string _numberOfStepsDefaultBackgroundColor { get; set; }
        public string NumberOfStepsDefaultBackgroundColor
        {
            get { return _numberOfStepsDefaultBackgroundColor; }
            set
            {
                _numberOfStepsDefaultBackgroundColor = value;
                OnPropertyChanged("NumberOfStepsDefaultBackgroundColor");
            }
        }

        /// <summary>
        /// After construction at most one of the three total-step flags is true. All three stay
        /// false when MaxNumberOfSteps is not exactly "4", "5" or "6".
        /// </summary>
        private bool _isFourMaxNumberOfSteps { get; set; }
        public bool IsFourMaxNumberOfSteps
        {
            get { return _isFourMaxNumberOfSteps; }
            set
            {
                _isFourMaxNumberOfSteps = value;
                OnPropertyChanged("IsFourMaxNumberOfSteps");
            }
        }

        private bool _isFiveMaxNumberOfSteps { get; set; }
        public bool IsFiveMaxNumberOfSteps
        {
            get { return _isFiveMaxNumberOfSteps; }
            set
            {
                _isFiveMaxNumberOfSteps = value;
                OnPropertyChanged("IsFiveMaxNumberOfSteps");
            }
        }

        private bool _isSixMaxNumberOfSteps { get; set; }
        public bool IsSixMaxNumberOfSteps
        {
            get { return _isSixMaxNumberOfSteps; }
            set
            {
                _isSixMaxNumberOfSteps = value;
                OnPropertyChanged("IsSixMaxNumberOfSteps");
            }
        }

        private string _numberOfStepsDefaultColor { get; set; }
        public string NumberOfStepsDefaultColor
        {
            get { return _numberOfStepsDefaultColor; }
            set
            {
                _numberOfStepsDefaultColor = value;
                OnPropertyChanged("NumberOfStepsDefaultColor");
            }
        }

        private string _currentNumberOfStepsColor { get; set; }
        public string CurrentNumberOfStepsColor
        {
            get { return _currentNumberOfStepsColor; }
            set
            {
                _currentNumberOfStepsColor = value;
                OnPropertyChanged("CurrentNumberOfStepsColor");
            }
        }

        private string _currentNumberOfStepsBackgroundColor { get; set; }
        public string CurrentNumberOfStepsBackgroundColor
        {
            get { return _currentNumberOfStepsBackgroundColor; }
            set
            {
                _currentNumberOfStepsBackgroundColor = value;
                OnPropertyChanged("CurrentNumberOfStepsBackgroundColor");
            }
        }

        /// <summary>
        /// Exactly one of the six step flags is true when CurrentNumberOfStep is "1" to "6". All
        /// six are false for any other text.
        /// </summary>
        private bool _isNumber1On { get; set; }
        public bool IsNumber1On
        {
            get { return _isNumber1On; }
            set
            {
                _isNumber1On = value;
                OnPropertyChanged("IsNumber1On");
            }
        }

        private bool _isNumber2On { get; set; }
        public bool IsNumber2On
        {
            get { return _isNumber2On; }
            set
            {
                _isNumber2On = value;
                OnPropertyChanged("IsNumber2On");
            }
        }

        private bool _isNumber3On { get; set; }
        public bool IsNumber3On
        {
            get { return _isNumber3On; }
            set
            {
                _isNumber3On = value;
                OnPropertyChanged("IsNumber3On");
            }
        }

        private bool _isNumber4On { get; set; }
        public bool IsNumber4On
        {
            get { return _isNumber4On; }
            set
            {
                _isNumber4On = value;
                OnPropertyChanged("IsNumber4On");
            }
        }

        private bool _isNumber5On { get; set; }
        public bool IsNumber5On
        {
            get { return _isNumber5On; }
            set
            {
                _isNumber5On = value;
                OnPropertyChanged("IsNumber5On");
            }
        }

        private bool _isNumber6On { get; set; }
        public bool IsNumber6On
        {
            get { return _isNumber6On; }
            set
            {
                _isNumber6On = value;
                OnPropertyChanged("IsNumber6On");
            }
        }

        /// <summary>
        /// Both arguments are matched as exact strings, so "04" or " 4" matches no case. For
        /// example, ("2", "5") leaves IsFiveMaxNumberOfSteps and IsNumber2On true and every other
        /// flag false.
        /// </summary>
        public IndicationNumberOfStepsViewModel(string currentNumberOfStep, string maxNumberOfSteps)
        {
            CurrentNumberOfStep = currentNumberOfStep;
            MaxNumberOfSteps = maxNumberOfSteps;

            LayoutBuilderByCurrentNumberOfStep();
        }

        /// <summary>
        /// The ordinary and current colour pairs are swapped: ordinary steps use blue on white and
        /// the current step uses white on blue, so the highlighted step shows in inverse colours.
        /// </summary>
        private void LayoutBuilderByCurrentNumberOfStep()
        {
            NumberOfStepsDefaultColor = "#3c5dbc";
            NumberOfStepsDefaultBackgroundColor = "#FFFFFF";
            CurrentNumberOfStepsColor = "#FFFFFF";
            CurrentNumberOfStepsBackgroundColor = "#3c5dbc";

            // There is no default branch. An unmatched total leaves the three flags at their
            // previous values, which are false on the only call the constructor makes.
            switch (MaxNumberOfSteps)
            {
                case "4":
                    IsFourMaxNumberOfSteps = true;
                    IsFiveMaxNumberOfSteps = false;
                    IsSixMaxNumberOfSteps = false;
                    break;
                case "5":
                    IsFourMaxNumberOfSteps = false;
                    IsFiveMaxNumberOfSteps = true;
                    IsSixMaxNumberOfSteps = false;
                    break;
                case "6":
                    IsFourMaxNumberOfSteps = false;
                    IsSixMaxNumberOfSteps = true;
                    IsFiveMaxNumberOfSteps = false;
                    break;
            }

            // All six flags are cleared before the second switch, so only the matched step can be
            // on, even if this method ran again with a different step.
            IsNumber1On = false;
            IsNumber2On = false;
            IsNumber3On = false;
            IsNumber4On = false;
            IsNumber5On = false;
            IsNumber6On = false;

            // The current step is checked independently of the total. A step above the total, such
            // as "6" with "4", still sets its own flag.
            switch (CurrentNumberOfStep)
            {
                case "1":
                    IsNumber1On = true;
                    break;
                case "2":
                    IsNumber2On = true;
                    break;
                case "3":
                    IsNumber3On = true;
                    break;
                case "4":
                    IsNumber4On = true;
                    break;
                case "5":
                    IsNumber5On = true;
                    break;
                case "6":
                    IsNumber6On = true;
                    break;
            }
        }

    }
}
