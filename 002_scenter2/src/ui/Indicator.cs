/*
 * A templated control that shows a text and a status. Whenever the status changes or the template
 * is applied, it maps the status onto one of five named visual states. The style found through
 * DefaultStyleKey must define those states. Text has no change callback, so only the status moves
 * the visual state.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace s_center2.ui
{
    public sealed class Indicator : Control
    {
        public static DependencyProperty TextProperty =
            DependencyProperty.Register(
                nameof(Text),
                typeof(string),
                typeof(Indicator),
                new PropertyMetadata(string.Empty));

        public static DependencyProperty IndicationProperty =
            DependencyProperty.Register(
                nameof(Indication),
                typeof(IndicatorIndication),
                typeof(Indicator),
                new PropertyMetadata(IndicatorIndication.Normal, ValueChangeCallback));

        public Indicator()
        {
            DefaultStyleKey = typeof(Indicator);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            // A null assigned through this setter is stored as the empty string.
            set => SetValue(TextProperty, value ?? string.Empty);
        }

        public IndicatorIndication Indication
        {
            get => (IndicatorIndication)GetValue(IndicationProperty);
            set => SetValue(IndicationProperty, value);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Going to a state before the template exists finds no states, so the status set
            // before loading is applied here.
            UpdateState();
        }

        private static void ValueChangeCallback(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as Indicator)?.UpdateState();
        }

        private void UpdateState()
        {
            // Normal, and any value not listed, falls back to IndicationNormal.
            var state = Indication switch {
                IndicatorIndication.Ok => "IndicationOk",
                IndicatorIndication.Busy => "IndicationBusy",
                IndicatorIndication.Warning => "IndicationWarning",
                IndicatorIndication.Error => "IndicationError",
                _ => "IndicationNormal"
            };

            // Passing false for transitions makes the state change jump without animation.
            VisualStateManager.GoToState(this, state, false);
        }
    }
}
