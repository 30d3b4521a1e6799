// Replacement for the BusyIndicator of the Extended WPF Toolkit (Xceed.Wpf.Toolkit), which no
// package registry here serves. It is not the vendor's library: only the members SCM854 uses.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// Shows its content; while IsBusy is true the content is disabled and BusyContent shows over it.
    /// </summary>
    public class BusyIndicator : ContentControl
    {
        public static readonly DependencyProperty IsBusyProperty =
            DependencyProperty.Register(nameof(IsBusy), typeof(bool), typeof(BusyIndicator), new PropertyMetadata(false));

        public static readonly DependencyProperty BusyContentProperty =
            DependencyProperty.Register(nameof(BusyContent), typeof(object), typeof(BusyIndicator));

        public bool IsBusy
        {
            get { return (bool)GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }

        public object BusyContent
        {
            get { return GetValue(BusyContentProperty); }
            set { SetValue(BusyContentProperty, value); }
        }

        public BusyIndicator()
        {
            var content = new FrameworkElementFactory(typeof(ContentPresenter), "content");
            var busyContent = new FrameworkElementFactory(typeof(ContentPresenter));
            busyContent.SetBinding(ContentPresenter.ContentProperty,
                new Binding(nameof(BusyContent)) { RelativeSource = RelativeSource.TemplatedParent });
            busyContent.SetValue(MarginProperty, new Thickness(20, 10, 20, 10));
            var overlay = new FrameworkElementFactory(typeof(Border), "overlay");
            overlay.SetValue(Border.BackgroundProperty, Brushes.White);
            overlay.SetValue(Border.BorderBrushProperty, Brushes.Gray);
            overlay.SetValue(Border.BorderThicknessProperty, new Thickness(1));
            overlay.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Center);
            overlay.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
            overlay.SetValue(VisibilityProperty, Visibility.Collapsed);
            overlay.AppendChild(busyContent);
            var grid = new FrameworkElementFactory(typeof(Grid));
            grid.AppendChild(content);
            grid.AppendChild(overlay);

            // In this stub the overlay appears as soon as IsBusy becomes true. The toolkit's
            // BusyIndicator first waits for its DisplayAfter delay and also shows a progress bar,
            // and neither exists here.
            var busy = new Trigger { Property = IsBusyProperty, Value = true };
            busy.Setters.Add(new Setter(IsEnabledProperty, false, "content"));
            busy.Setters.Add(new Setter(VisibilityProperty, Visibility.Visible, "overlay"));
            var template = new ControlTemplate(typeof(BusyIndicator)) { VisualTree = grid };
            template.Triggers.Add(busy);
            Template = template;
        }
    }
}
