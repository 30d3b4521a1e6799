// Replacement for Interaction of System.Windows.Interactivity (the Blend SDK), which no package
// registry here serves. It is not the vendor's library: only the members SCM854's XAML uses.
using System.Collections.ObjectModel;

namespace System.Windows.Interactivity
{
    /// <summary>
    /// Holds the Behaviors attached collection. XAML reads it through GetBehaviors and adds each
    /// behavior to it; the stored property has another name, so that XAML does not set it itself.
    /// </summary>
    public static class Interaction
    {
        private static readonly DependencyProperty BehaviorCollectionProperty =
            DependencyProperty.RegisterAttached("BehaviorCollection", typeof(BehaviorCollection), typeof(Interaction));

        public static BehaviorCollection GetBehaviors(DependencyObject dependencyObject)
        {
            var behaviors = (BehaviorCollection)dependencyObject.GetValue(BehaviorCollectionProperty);
            if (behaviors == null)
            {
                behaviors = new BehaviorCollection(dependencyObject);
                dependencyObject.SetValue(BehaviorCollectionProperty, behaviors);
            }
            return behaviors;
        }
    }

    /// <summary>
    /// Attaches each behavior to the owner as it is added.
    /// </summary>
    public class BehaviorCollection : Collection<IAttachedObject>
    {
        private readonly DependencyObject owner;

        public BehaviorCollection(DependencyObject owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, IAttachedObject item)
        {
            base.InsertItem(index, item);
            item.Attach(owner);
        }
    }
}
