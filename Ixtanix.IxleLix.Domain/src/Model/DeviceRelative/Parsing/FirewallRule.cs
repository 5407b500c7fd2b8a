/*
 * Holds one parsed firewall rule as settable properties, each a plain wrapper over its field with
 * no check on assignment. The constructor presets only Action, so a new rule fails IsValid until
 * Name is set.
 */
using System;

namespace Ixtanix.IxleLix.Domain.Model.DeviceRelative.Parsing
{
	public class FirewallRule
	{
		/// <summary>
		/// Fills Action on construction so a rule read without an explicit action still passes
		/// IsValid.
		/// </summary>
		private const string DEFAULT_ACTION = "permit";

		private int ruleIndex;

		private string ruleName;

		private bool isActive;

		private string ruleAction;

		private string protocol;

		private string dest;

		public int Index
		{
			get
			{
				return ruleIndex;
			}
			set
			{
				ruleIndex = value;
			}
		}

		public string Name
		{
			get
			{
				return ruleName;
			}
			set
			{
				ruleName = value;
			}
		}

		public bool Active
		{
			get
			{
				return isActive;
			}
			set
			{
				isActive = value;
			}
		}

		public string Action
		{
			get
			{
				return ruleAction;
			}
			set
			{
				ruleAction = value;
			}
		}

		public string Protocol
		{
			get
			{
				return protocol;
			}
			set
			{
				protocol = value;
			}
		}

		public string Destination
		{
			get
			{
				return dest;
			}
			set
			{
				dest = value;
			}
		}



		public FirewallRule()
		{
			Action = DEFAULT_ACTION;
		}

		/// <summary>
		/// Only Name and Action must be non-empty; Index, Active, Protocol and Destination are
		/// never checked here.
		/// </summary>
		public bool IsValid()
		{
			if (string.IsNullOrEmpty(Name))
			{
				return false;
			}
			if (string.IsNullOrEmpty(Action))
			{
				return false;
			}
			return true;
		}
	}
}
