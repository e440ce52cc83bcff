// Stand-in for CSLA .NET (namespace Csla), which no registry serves here: the business base, the data
// portal and the attributes that src/ calls, written from their callers.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Stubs;

namespace Csla
{
    /// <summary>
    /// Base of the business objects. Its only public member is SetPropertyValue: BaseEntity.Clone and
    /// Equals read every public property, so any other would change their results.
    /// </summary>
    [Serializable]
    public abstract class BusinessBase<T> where T : BusinessBase<T>
    {
        private readonly Dictionary<string, object> _fieldValues = new Dictionary<string, object>();
        private Validation.ValidationRules _validationRules;

        protected static PropertyInfo<P> RegisterProperty<P>(Type objectType, PropertyInfo<P> info)
        {
            return info;
        }

        /// <summary>The object's rules; AddBusinessRules runs once, before they are first used.</summary>
        protected Validation.ValidationRules ValidationRules
        {
            get
            {
                if (_validationRules == null)
                {
                    _validationRules = new Validation.ValidationRules(this);
                    AddBusinessRules();
                }
                return _validationRules;
            }
        }

        protected Validation.BrokenRulesCollection BrokenRulesCollection
        {
            get { return ValidationRules.BrokenRules; }
        }

        protected Core.FieldDataManager FieldManager { get; } = new Core.FieldDataManager();

        protected virtual void AddBusinessRules()
        {
        }

        protected P GetProperty<P>(PropertyInfo<P> propertyInfo)
        {
            object value;
            return _fieldValues.TryGetValue(propertyInfo.Name, out value) ? (P)value : default(P);
        }

        /// <summary>Sets the value and checks the property's rules again.</summary>
        protected void SetProperty<P>(PropertyInfo<P> propertyInfo, P value)
        {
            _fieldValues[propertyInfo.Name] = value;
            ValidationRules.CheckRules(propertyInfo.Name);
        }

        /// <summary>Sets the value without checking rules.</summary>
        protected void LoadProperty<P>(PropertyInfo<P> propertyInfo, P value)
        {
            _fieldValues[propertyInfo.Name] = value;
        }

        /// <summary>Sets the public property by name, turning the value into the property's type.</summary>
        public void SetPropertyValue(string propertyName, object value)
        {
            System.Reflection.PropertyInfo property = GetType().GetProperty(propertyName);
            property.SetValue(this, ValueConversion.To(value, property.PropertyType), null);
        }

        protected virtual void DataPortal_Fetch(object criteria)
        {
            throw new NotSupportedException(GetType().Name + " does not implement DataPortal_Fetch(object)");
        }

        protected virtual void DataPortal_DeleteSelf()
        {
            throw new NotSupportedException(GetType().Name + " does not implement DataPortal_DeleteSelf");
        }

        protected virtual void DataPortal_Delete(object criteria)
        {
            throw new NotSupportedException(GetType().Name + " does not implement DataPortal_Delete(object)");
        }
    }

    public class PropertyInfo<T>
    {
        public PropertyInfo(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>Criteria that carry one value and the business class it is for.</summary>
    [Serializable]
    public class SingleLazyCriteria<T, K> : ISingleCriteria
    {
        public SingleLazyCriteria(K value, bool isLazy)
        {
            Value = value;
        }

        public K Value { get; private set; }

        Type ISingleCriteria.ObjectType
        {
            get { return typeof(T); }
        }

        object ISingleCriteria.Value
        {
            get { return Value; }
        }
    }

    internal interface ISingleCriteria
    {
        Type ObjectType { get; }

        object Value { get; }
    }

    /// <summary>Runs the business object's DataPortal_ methods in this process.</summary>
    public static class DataPortal
    {
        public static T Create<T>()
        {
            T obj = (T)Activator.CreateInstance(typeof(T), true);
            Invoke(obj, "DataPortal_Create");
            return obj;
        }

        /// <summary>Runs the DataPortal_Fetch whose parameter fits the criteria, unwrapped from a SingleLazyCriteria.</summary>
        public static T Fetch<T>(object criteria)
        {
            T obj = (T)Activator.CreateInstance(typeof(T), true);
            ISingleCriteria single = criteria as ISingleCriteria;
            Invoke(obj, "DataPortal_Fetch", single == null ? criteria : single.Value);
            return obj;
        }

        /// <summary>Makes the class that the SingleLazyCriteria names and runs its DataPortal_Delete with the value.</summary>
        public static void Delete(object criteria)
        {
            ISingleCriteria single = criteria as ISingleCriteria;
            if (single == null)
            {
                throw new ArgumentException("DataPortal.Delete can't tell the business class from " + (criteria == null ? "null" : criteria.GetType().Name) + " criteria");
            }
            Invoke(Activator.CreateInstance(single.ObjectType, true), "DataPortal_Delete", single.Value);
        }

        /// <summary>Calls the method of that name whose parameters fit, preferring exact types, then the most derived.</summary>
        private static void Invoke(object target, string name, params object[] args)
        {
            MethodInfo best = null;
            int bestExact = -1;
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    ParameterInfo[] parameters = method.GetParameters();
                    if (method.Name != name || parameters.Length != args.Length) continue;
                    int exact = 0;
                    bool fits = true;
                    for (int i = 0; i < args.Length; i++)
                    {
                        fits &= args[i] == null ? !parameters[i].ParameterType.IsValueType : parameters[i].ParameterType.IsInstanceOfType(args[i]);
                        if (args[i] != null && parameters[i].ParameterType == args[i].GetType()) exact++;
                    }
                    if (fits && exact > bestExact)
                    {
                        best = method;
                        bestExact = exact;
                    }
                }
            }
            if (best == null)
            {
                throw new NotSupportedException(target.GetType().Name + " has no " + name + " for these criteria");
            }
            try
            {
                best.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RunLocalAttribute : Attribute
    {
    }

    public enum TransactionalTypes
    {
        TransactionScope
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class TransactionalAttribute : Attribute
    {
        public TransactionalAttribute(TransactionalTypes transactionType)
        {
        }
    }
}

namespace Csla.Core
{
    public class FieldDataManager
    {
        /// <summary>
        /// Saves the child objects held in registered properties. The entities here register only
        /// plain values, never child objects, so there is nothing to save.
        /// </summary>
        public void UpdateChildren(params object[] parameters)
        {
        }
    }
}
