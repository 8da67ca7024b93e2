/*
 * Turns the wizard's button clicks into step-change requests and keeps the buttons enabled to
 * match the current step. Each click raises StepChangeRequested with its request type. A listener
 * decides what happens and writes CurrentStep back, which refreshes which buttons can be used.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Core;

namespace ALVITIA.Atlas.XStreamConnect.UI.Controls
{
    /// <summary>
    /// Back, Next, Finish and Cancel of the wizard's three steps. Each button asks for a step
    /// change (Previous, Next, Finish, Cancel); the window decides and sets CurrentStep.
    /// </summary>
    internal partial class Navigation : UserControl
    {
        private const int StepCount = 3;
        /// <summary>
        /// Steps are numbered 1 to StepCount, so the wizard starts on its first step.
        /// </summary>
        private int _currentStep = 1;

        public Navigation()
        {
            InitializeComponent();
            // Runs here so the buttons match step 1 before any CurrentStep is set: Back and Finish
            // disabled, Next enabled.
            UpdateButtons();
        }

        public event EventHandler<StepChangeEventArgs> StepChangeRequested;

        /// <summary>
        /// The step shown, from 1.
        /// </summary>
        public int CurrentStep
        {
            get { return _currentStep; }
            set
            {
                // The value is stored as given; for example, 0 leaves only Next enabled.
                _currentStep = value;
                UpdateButtons();
            }
        }

        private void UpdateButtons()
        {
            BackButton.IsEnabled = _currentStep > 1;
            NextButton.IsEnabled = _currentStep < StepCount;
            FinishButton.IsEnabled = _currentStep == StepCount;
        }

        private void Request(StepChangeRequestType request)
        {
            // With no subscriber, a click changes nothing.
            StepChangeRequested?.Invoke(this, new StepChangeEventArgs(request));
        }

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            Request(StepChangeRequestType.Previous);
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            Request(StepChangeRequestType.Next);
        }

        private void FinishButton_Click(object sender, RoutedEventArgs e)
        {
            Request(StepChangeRequestType.Finish);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Request(StepChangeRequestType.Cancel);
        }
    }
}
