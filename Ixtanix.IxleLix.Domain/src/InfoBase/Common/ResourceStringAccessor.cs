namespace Ixtanix.IxleLix.Domain.InfoBase.Common
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Bundles the four delegates a caller needs to list, create, add and remove resource string
    /// entries, so editing code can work on any entry collection without knowing its owner.
    /// </summary>
    public class ResourceStringAccessor
    {
        #region contructor

        public ResourceStringAccessor(Func<IEnumerable<IResourceStringEntry>> aItemsAccessor, Func<IResourceStringEntry> aCreator, Action<IResourceStringEntry> aAdder, Action<IResourceStringEntry> aRemover)
        {
            // All four delegates are required; checking them here means later calls through the
            // properties never need null checks.
            if (aItemsAccessor == null)
            {
                throw new ArgumentNullException("aItemsAccessor");
            }

            if (aCreator == null)
            {
                throw new ArgumentNullException("aCreator");
            }

            if (aAdder == null)
            {
                throw new ArgumentNullException("aAdder");
            }

            if (aRemover == null)
            {
                throw new ArgumentNullException("aRemover");
            }

            ItemsAccessor = aItemsAccessor;
            Creator = aCreator;
            Adder = aAdder;
            Remover = aRemover;
        }

        #endregion

        #region property ItemsAccessor

        /// <summary>
        /// <see cref="ItemsAccessor"/> is an accessor to get the list of 
        /// <see cref="IResourceStringEntry"/> items.
        /// </summary>
        public Func<IEnumerable<IResourceStringEntry>> ItemsAccessor
        {
            get { return mItemsAccessor; }
            private set { mItemsAccessor = value; }
        }

        #endregion

        #region property Creator

        /// <summary>
        /// <see cref="Creator"/> is the action which creates a new value and returns
        /// it as an <see cref="IResourceStringEntry"/>
        /// </summary>
        public Func<IResourceStringEntry> Creator
        {
            get { return mCreator; }
            private set { mCreator = value; }
        }

        #endregion

        #region property Adder

        /// <summary>
        /// <see cref="Adder"/> is the action which adds the created Entry to the
        /// collection of <see cref="ItemsAccessor"/>
        /// </summary>
        public Action<IResourceStringEntry> Adder
        {
            get { return mAdder; }
            private set { mAdder = value; }
        }

        #endregion

        #region property Remover

        /// <summary>
        /// <see cref="Remover"/> is the action which removes the <see cref="IResourceStringEntry"/> 
        /// from the entry-collection. 
        /// </summary>
        public Action<IResourceStringEntry> Remover
        {
            get { return mRemover; }
            private set { mRemover = value; }
        }

        #endregion
        #region private data

        Func<IEnumerable<IResourceStringEntry>> mItemsAccessor;
        Func<IResourceStringEntry> mCreator;
        Action<IResourceStringEntry> mAdder, mRemover;

        #endregion
    }
}
