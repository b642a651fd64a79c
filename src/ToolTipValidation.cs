/*
 * Editor validation rules, all of them marked critical. ValidationRulesHelper hands out one shared
 * not-blank condition rule. UserIdValidationRule rejects an empty user id or one another key
 * already holds. PersonValidationRule rejects only null or empty text.
 */
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Data.Filtering;
using KeyManager.Data;

namespace KeyManager
{
	public class ValidationRulesHelper
	{
		static ConditionValidationRule ruleIsNotBlank;
		public static ConditionValidationRule RuleIsNotBlank
		{
			get
			{
				// Built on first access and then reused by every caller.
				if (ruleIsNotBlank == null)
					ruleIsNotBlank = new ConditionValidationRule()
					{
						ConditionOperator = ConditionOperator.IsNotBlank,
						ErrorText = "Tato hodnota nemůže být prázdná.",
						ErrorType = ErrorType.Critical
					};
				return ruleIsNotBlank;
			}
		}
	}
	public class UserIdValidationRule : ValidationRule
	{
		private int keyOid;
		public UserIdValidationRule(int keyOid)
		{
			this.keyOid = keyOid;
			ErrorType = ErrorType.Critical;
		}
		public override bool Validate(Control control, object value)
		{
			// ErrorText is set before each check, so a failure shows the message for the check
			// that failed: blank first, then duplicate.
			ErrorText = "Uživatelské číslo nemůže být prázdné.";
			bool isValid = false;
			if (value != null)
			{
				var str = value.ToString();
				if (str.Length > 0)
				{

					using (var unitOfWork = new UnitOfWork(XpoDefault.DataLayer))
					{
						ErrorText = "Klíč s tímto uživatelským číslem již existuje.";
						// Excluding keyOid lets the edited key keep its own user id; e.g. key 5
						// saving user id 12 passes unless another key has 12. Each call opens a
						// new UnitOfWork.
						var key = unitOfWork.FindObject<Key>(CriteriaOperator.Parse(@"UserId=? And Oid<>?", str, keyOid));
						isValid = key == null;
					}
				}
			}
			return isValid;
		}
	}
	public class PersonValidationRule : ValidationRule
	{
		public PersonValidationRule()
		{
			ErrorType = ErrorType.Critical;
		}
		public override bool Validate(Control control, object value)
		{
			ErrorText = "Přidělená osoba nemůže být prázdná.";
			bool isValid = false;
			if (value != null)
			{
				var str = value.ToString();
				isValid = str.Length > 0;
			}
			return isValid;
		}
	}
}
