// Stand-in for the client framework's row rules (Ice.Lib.ExtendedProps): conditions on a view's
// current row that, while they hold, make bound controls and grid columns read-only, disabled or
// invisible. The framework stand-in evaluates them after each notify and column change.
using System;
using System.Collections.Generic;
using System.Data;
using Ice.Lib.Framework;

namespace Ice.Lib.ExtendedProps
{
    public enum RuleCondition { Equals, NotEqual }

    public enum SettingStyle { ReadOnly, Invisible, Disabled }

    public delegate void RowRuleActionDelegate2(object context);

    public class ControlSettings
    {
        public bool IsEnabled { get; set; } = true;
        public bool IsReadOnly { get; set; }
        public bool IsVisible { get; set; } = true;
    }

    /// <summary>One effect of a rule: a style on the controls bound to "View.Column".</summary>
    public class RuleAction
    {
        internal readonly List<string> Bindings = new List<string>();
        internal SettingStyle Style;

        public static RuleAction DisableColumns(EpiTransaction trans, string viewName, string[] columns)
        {
            RuleAction action = new RuleAction { Style = SettingStyle.Disabled };
            foreach (string column in columns)
            {
                action.Bindings.Add(viewName + "." + column);
            }
            return action;
        }

        public static RuleAction AddControlSettings(EpiTransaction trans, string binding, SettingStyle style)
        {
            RuleAction action = new RuleAction { Style = style };
            action.Bindings.Add(binding);
            return action;
        }
    }

    public class RowRule
    {
        private readonly string column;
        private readonly RuleCondition condition;
        private readonly object value;
        private readonly RowRuleActionDelegate2 actionDelegate;
        private readonly object context;
        internal readonly List<RuleAction> Actions = new List<RuleAction>();

        public RowRule(string column, RuleCondition condition, object value)
        {
            this.column = column;
            this.condition = condition;
            this.value = value;
        }

        public RowRule(string column, RuleCondition condition, object value, RowRuleActionDelegate2 actionDelegate, object context)
            : this(column, condition, value)
        {
            this.actionDelegate = actionDelegate;
            this.context = context;
        }

        public void AddAction(RuleAction action)
        {
            Actions.Add(action);
        }

        public void AddActionRange(RuleAction[] actions)
        {
            Actions.AddRange(actions);
        }

        /// <summary>
        /// Evaluates the condition, only while the owner view has a current row, on that row or on
        /// the current row of the view named in "View.Column". A name that is no column is compared
        /// as a literal; another view without a current row reads "".
        /// </summary>
        internal bool Evaluate(EpiTransaction trans, EpiDataView owner)
        {
            if (!owner.HasRow)
            {
                return false;
            }
            EpiDataView view = owner;
            string col = column;
            int dot = column.IndexOf('.');
            if (dot > 0 && trans.EpiDataViews.ContainsKey(column.Substring(0, dot)))
            {
                view = trans.EpiDataViews[column.Substring(0, dot)];
                col = column.Substring(dot + 1);
            }

            string actual = col;
            DataTable table = view.dataView == null ? null : view.dataView.Table;
            if (table != null && table.Columns.Contains(col))
            {
                actual = view.HasRow ? Convert.ToString(view.dataView[view.Row][col]) : string.Empty;
            }

            bool equal = string.Equals(actual, Convert.ToString(value), StringComparison.OrdinalIgnoreCase);
            bool holds = condition == RuleCondition.Equals ? equal : !equal;
            if (holds && actionDelegate != null)
            {
                actionDelegate(context);
            }
            return holds;
        }
    }
}
