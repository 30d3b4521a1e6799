// Replacement for Behavior<T> of System.Windows.Interactivity (the Blend SDK), which no package
// registry here serves. It is not the vendor's library: only the members SCM854 uses.
namespace System.Windows.Interactivity
{
    /// <summary>
    /// Attach sets AssociatedObject and calls OnAttached; Detach calls OnDetaching and clears it.
    /// </summary>
    public abstract class Behavior<T> : DependencyObject, IAttachedObject where T : DependencyObject
    {
        protected T AssociatedObject { get; private set; }

        public void Attach(DependencyObject dependencyObject)
        {
            AssociatedObject = (T)dependencyObject;
            OnAttached();
        }

        public void Detach()
        {
            OnDetaching();
            AssociatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }
    }

    /// <summary>
    /// What BehaviorCollection attaches to its owner, whatever the behavior's type argument.
    /// </summary>
    public interface IAttachedObject
    {
        void Attach(DependencyObject dependencyObject);
    }
}
