/*
 * Keeps a fixed set of command names, "Next", "Finish", "Cancel" and "Retry", created on the first
 * read of Commands, plus a separate "Back" name that is not in that set.
 */
namespace Ixtanix.UIDrivenStateMachine
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    internal static class AllowedCommands
    {
        public static ICollection<string> Commands
        {
            get
            {
                if (mCommands == null)
                {
                    mCommands = new Collection<string> {"Next", "Finish", "Cancel", "Retry"};
                }

                return mCommands;
            }
        }

        public static string BackCommand
        {
            get { return "Back"; }
        }

        private static ICollection<string> mCommands;
    }
}
