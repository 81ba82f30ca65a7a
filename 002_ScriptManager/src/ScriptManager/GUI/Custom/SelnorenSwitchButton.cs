using System;
using System.ComponentModel;
using System.Windows.Forms;
using ScriptManager.Properties;

namespace ScriptManager.GUI.Custom
{
    /// <summary>
    /// Switch button that can toggle between on and off, and fires an event
    /// when the state is changed
    /// </summary>
    public partial class SelnorenSwitchButton : UserControl
    {
        /// <summary>
        /// State of the switch button can be either On or Off
        /// </summary>
        public enum State
        {
            /// <summary>
            /// Switch button is on
            /// </summary>
            On,

            /// <summary>
            /// Switch button is off
            /// </summary>
            Off
        }

        /// <summary>
        /// A handler when the button state is changed
        /// </summary>
        /// <param name="newState">New state</param>
        public delegate void StateChangedHandler(State newState);

        /// <summary>
        /// A handler when the button state is changing
        /// </summary>
        /// <param name="newState">New state</param>
        /// <param name="args">State event args</param>
        public delegate void StateChangingHandler(State newState, CancelEventArgs args);

        /// <summary>
        /// Current button state
        /// </summary>
        private State _buttonState;

        /// <summary>
        /// Fires when the status is changed
        /// </summary>
        [Description("Fires when the status is changed.")]
        [Category("Action")]
        public event SelnorenSwitchButton.StateChangedHandler StateChanged;

        /// <summary>
        /// Fires when the status is changing
        /// </summary>
        [Description("Fires when the status is changing.")]
        [Category("Action")]
        public event SelnorenSwitchButton.StateChangingHandler StateChanging;

        /// <summary>
        /// Create new switch button
        /// </summary>
        public SelnorenSwitchButton()
        {
            InitializeComponent();
            // Uses SetState so no events fire during construction. This also replaces the image
            // set by the designer.
            SetState(State.On);
        }

        /// <summary>
        /// On control load
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event data</param>
        private void SwitchButton_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Gets or sets the button state
        /// </summary>
        public State ButtonState
        {
            get { return _buttonState; }
            set
            {
                // A new args object starts with Cancel false, so the change goes ahead unless a
                // handler vetoes it.
                var cancelArgs = new CancelEventArgs();
                if (StateChanging != null)
                {
                    // Handlers get the proposed state while ButtonState still returns the old one.
                    // All handlers share one args object, so the last one to set Cancel decides.
                    StateChanging(value, cancelArgs);
                }

                // When cancelled, neither the state nor the image changes and StateChanged is not
                // raised.
                if (!cancelArgs.Cancel)
                {
                    // Assigning the current value still raises both events, because the new value
                    // is never compared with the old one.
                    SetState(value);
                    if (StateChanged != null)
                    {
                        StateChanged(ButtonState);
                    }
                }
            }
        }

        /// <summary>
        /// Change the switch button state (on/off) without fire the changed event
        /// </summary>
        public void InvertStateWithoutEvent()
        {
            // This bypasses the property, so StateChanging cannot veto it.
            var newState = State.Off;
            if (ButtonState == State.Off)
            {
                newState = State.On;
            }

            SetState(newState);
        }

        /// <summary>
        /// Change the switch state without fire the changed event
        /// </summary>
        /// <param name="newState">New state</param>
        public void ChangeStateWithoutEvent(State newState)
        {
            SetState(newState);
        }

        /// <summary>
        /// Button clicked main event - Inverts the switch
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event data</param>
        private void SwitchButton_Click(object sender, EventArgs e)
        {
            // Clicks go through the property, so StateChanging can cancel them.
            ButtonState = ButtonState == State.On ? State.Off : State.On;
        }

        /// <summary>
        /// Set switch button state
        /// </summary>
        /// <param name="state">State to be set</param>
        private void SetState(State state)
        {
            _buttonState = state;

            // The background image is the only visual sign of the state.
            BackgroundImage = state == State.On ? Resources.switcher_on : Resources.switcher_off;
        }

        /// <summary>
        /// Move event when mouse enter the control
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event data</param>
        private void SelnorenSwitchButton_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }
    }
}
