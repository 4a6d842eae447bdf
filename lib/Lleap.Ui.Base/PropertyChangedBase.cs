using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Lleap.Ui.Base.Bases
{
    /// <summary>Base of the view models: raises PropertyChanged by name or by a property expression.</summary>
    public class PropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>Raises PropertyChanged for the property the expression reads: NotifyPropertyChanged(() => Title).</summary>
        public void NotifyPropertyChanged<T>(Expression<Func<T>> property)
        {
            var body = property.Body as MemberExpression
                ?? (property.Body as UnaryExpression)?.Operand as MemberExpression
                ?? throw new ArgumentException("Not a property expression: " + property, nameof(property));
            NotifyPropertyChanged(body.Member.Name);
        }
    }
}
