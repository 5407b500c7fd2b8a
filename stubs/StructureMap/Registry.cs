// Stand-in for StructureMap 2.5: the Registry DSL that the program's registries use
// (ForRequestedType<T>() with TheDefault.IsThis, TheDefaultIsConcreteType<C>() and AsSingletons()).
using System;
using System.Collections.Generic;

namespace StructureMap.Configuration.DSL
{
    public class Registry
    {
        internal readonly Dictionary<Type, Family> Families = new Dictionary<Type, Family>();

        /// <summary>Without a default the requested type itself is built, once per request.</summary>
        protected FamilyExpression<T> ForRequestedType<T>()
        {
            Family family;
            if (!Families.TryGetValue(typeof(T), out family))
            {
                family = new Family { ConcreteType = typeof(T) };
                Families.Add(typeof(T), family);
            }
            return new FamilyExpression<T>(family);
        }
    }

    public class FamilyExpression<T>
    {
        private readonly Family mFamily;

        internal FamilyExpression(Family aFamily)
        {
            mFamily = aFamily;
        }

        public DefaultExpression<T> TheDefault
        {
            get { return new DefaultExpression<T>(mFamily); }
        }

        public FamilyExpression<T> TheDefaultIsConcreteType<TConcrete>() where TConcrete : T
        {
            mFamily.ConcreteType = typeof(TConcrete);
            return this;
        }

        /// <summary>The first instance built is kept and given to every later request.</summary>
        public FamilyExpression<T> AsSingletons()
        {
            mFamily.IsSingleton = true;
            return this;
        }
    }

    public class DefaultExpression<T>
    {
        private readonly Family mFamily;

        internal DefaultExpression(Family aFamily)
        {
            mFamily = aFamily;
        }

        /// <summary>Every request for T gets this same object.</summary>
        public void IsThis(T aInstance)
        {
            mFamily.Instance = aInstance;
        }
    }

    /// <summary>What the container knows about one requested type.</summary>
    internal class Family
    {
        public Type ConcreteType;
        public bool IsSingleton;
        public object Instance;
    }
}
