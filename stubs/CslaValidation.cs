// Stand-in for CSLA .NET's validation rules (namespace Csla.Validation), which no registry serves
// here: rules added by property name, checked all at once or one property at a time.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Csla.Validation
{
    public delegate bool RuleHandler(object target, RuleArgs e);

    public class RuleArgs
    {
        public RuleArgs(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; private set; }

        /// <summary>What the rule says when it is broken.</summary>
        public string Description { get; set; }
    }

    public static class CommonRules
    {
        public static bool StringRequired(object target, RuleArgs e)
        {
            if (!string.IsNullOrEmpty(ValueOf(target, e))) return true;
            e.Description = e.PropertyName + " required";
            return false;
        }

        public static bool StringMaxLength(object target, RuleArgs e)
        {
            int max = ((MaxLengthRuleArgs)e).MaxLength;
            string value = ValueOf(target, e);
            if (string.IsNullOrEmpty(value) || value.Length <= max) return true;
            e.Description = e.PropertyName + " can not exceed " + max + " characters";
            return false;
        }

        private static string ValueOf(object target, RuleArgs e)
        {
            return Convert.ToString(target.GetType().GetProperty(e.PropertyName).GetValue(target, null));
        }

        public class MaxLengthRuleArgs : RuleArgs
        {
            public MaxLengthRuleArgs(string propertyName, int maxLength)
                : base(propertyName)
            {
                MaxLength = maxLength;
            }

            public int MaxLength { get; private set; }
        }
    }

    public class ValidationRules
    {
        private readonly object _target;
        private readonly List<KeyValuePair<RuleHandler, RuleArgs>> _rules = new List<KeyValuePair<RuleHandler, RuleArgs>>();

        internal ValidationRules(object target)
        {
            _target = target;
            BrokenRules = new BrokenRulesCollection();
        }

        internal BrokenRulesCollection BrokenRules { get; private set; }

        public void AddRule(RuleHandler handler, string propertyName)
        {
            AddRule(handler, new RuleArgs(propertyName));
        }

        public void AddRule(RuleHandler handler, RuleArgs args)
        {
            _rules.Add(new KeyValuePair<RuleHandler, RuleArgs>(handler, args));
        }

        public void CheckRules()
        {
            CheckRules(null);
        }

        /// <summary>Checks the rules of one property, or of all when the name is null.</summary>
        internal void CheckRules(string propertyName)
        {
            // Rules run in the order they were added, each a plain pass/fail handler. This stub
            // has no rule priority or severity, unlike CSLA, whose rules carry both.
            foreach (KeyValuePair<RuleHandler, RuleArgs> rule in _rules)
            {
                if (propertyName != null && rule.Value.PropertyName != propertyName) continue;
                BrokenRules.Remove(rule.Value);
                if (!rule.Key(_target, rule.Value))
                {
                    BrokenRules.Add(new BrokenRule(rule.Value));
                }
            }
        }
    }

    public class BrokenRule
    {
        internal BrokenRule(RuleArgs args)
        {
            Args = args;
            Description = args.Description;
        }

        internal RuleArgs Args { get; private set; }

        public string Description { get; private set; }
    }

    public class BrokenRulesCollection : IEnumerable<BrokenRule>
    {
        private readonly List<BrokenRule> _list = new List<BrokenRule>();

        public int Count
        {
            get { return _list.Count; }
        }

        internal void Add(BrokenRule rule)
        {
            _list.Add(rule);
        }

        internal void Remove(RuleArgs args)
        {
            _list.RemoveAll(rule => rule.Args == args);
        }

        public IEnumerator<BrokenRule> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
