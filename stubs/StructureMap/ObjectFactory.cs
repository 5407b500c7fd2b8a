// Stand-in for StructureMap 2.5: the static ObjectFactory container that the program calls, with
// only the members it uses. A type is answered from Inject, then from the registries' defaults;
// a concrete type nobody registered is built through its greediest public constructor, each
// argument resolved from the container.
using System;
using System.Collections.Generic;
using System.Linq;
using StructureMap.Configuration.DSL;

namespace StructureMap
{
    public interface IBootstrapper
    {
        void BootstrapStructureMap();
    }

    public interface IInitializationExpression
    {
        /// <summary>Kept for the callers; the stand-in reads no StructureMap config file.</summary>
        bool IgnoreStructureMapConfig { get; set; }

        void AddRegistry<T>() where T : Registry, new();
    }

    public static class ObjectFactory
    {
        private static readonly object mLock = new object();
        private static Dictionary<Type, Family> mFamilies = new Dictionary<Type, Family>();
        private static readonly Dictionary<Type, object> mInjected = new Dictionary<Type, object>();

        /// <summary>Replaces the whole configuration with the registries the action adds.</summary>
        public static void Initialize(Action<IInitializationExpression> aAction)
        {
            var expression = new InitializationExpression();
            aAction(expression);
            lock (mLock)
            {
                mFamilies = expression.Families;
                mInjected.Clear();
            }
        }

        public static T GetInstance<T>()
        {
            return (T)GetInstance(typeof(T));
        }

        /// <summary>The injected or registered default of T, or default(T) when there is none.</summary>
        public static T TryGetInstance<T>()
        {
            lock (mLock)
            {
                if (!mInjected.ContainsKey(typeof(T)) && !mFamilies.ContainsKey(typeof(T)))
                {
                    return default(T);
                }
            }
            return GetInstance<T>();
        }

        /// <summary>Makes aInstance the answer for T until the next Initialize or ResetDefaults.</summary>
        public static void Inject<T>(T aInstance)
        {
            lock (mLock)
            {
                mInjected[typeof(T)] = aInstance;
            }
        }

        /// <summary>Drops what Inject set, so the registries' defaults answer again.</summary>
        public static void ResetDefaults()
        {
            lock (mLock)
            {
                mInjected.Clear();
            }
        }

        private static object GetInstance(Type aType)
        {
            Family family;
            lock (mLock)
            {
                object injected;
                if (mInjected.TryGetValue(aType, out injected))
                {
                    return injected;
                }
                mFamilies.TryGetValue(aType, out family);
            }

            if (family == null)
            {
                if (aType.IsAbstract || aType.IsInterface)
                {
                    throw new InvalidOperationException("No default instance is registered for " + aType.FullName + ".");
                }
                return Build(aType);
            }
            if (family.Instance != null)
            {
                return family.Instance;
            }
            if (!family.IsSingleton)
            {
                return Build(family.ConcreteType);
            }
            // One lock per family, so building a singleton does not hold up the whole container.
            lock (family)
            {
                return family.Instance ?? (family.Instance = Build(family.ConcreteType));
            }
        }

        private static object Build(Type aConcreteType)
        {
            var constructor = aConcreteType.GetConstructors()
                .OrderByDescending(aConstructor => aConstructor.GetParameters().Length)
                .FirstOrDefault();
            if (constructor == null)
            {
                throw new InvalidOperationException(aConcreteType.FullName + " has no public constructor.");
            }
            var arguments = constructor.GetParameters().Select(aParameter => GetInstance(aParameter.ParameterType)).ToArray();
            return constructor.Invoke(arguments);
        }

        private class InitializationExpression : IInitializationExpression
        {
            public readonly Dictionary<Type, Family> Families = new Dictionary<Type, Family>();

            public bool IgnoreStructureMapConfig { get; set; }

            public void AddRegistry<T>() where T : Registry, new()
            {
                // A later registry's default for a type replaces an earlier one.
                foreach (var pair in new T().Families)
                {
                    Families[pair.Key] = pair.Value;
                }
            }
        }
    }
}
