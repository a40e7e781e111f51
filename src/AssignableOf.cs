using System;

namespace SolmeNex.Platform.Core
{
    // Wrapper class to ensure the type is derived from a specified base type
    public class AssignableOf<TBase>
    {
        /// <summary>
        /// Set only after the constructor confirms it is assignable to TBase.
        /// </summary>
        public readonly Type type;

        public string name => this.type.Name;

        public AssignableOf(Type type)
        {
            // Accepts TBase itself, any subclass, or any implementer; a null type throws before
            // this check completes.
            if (!typeof(TBase).IsAssignableFrom(type))
            {
                throw new ArgumentException(
                    $"AssignableOf<{typeof(TBase).Name}>: {type.Name} must inherit from {typeof(TBase).Name} or implement it."
                );
            }

            this.type = type;
        }

        /// <summary>
        /// Lets a plain Type be passed where a wrapper is expected, throwing on a mismatch.
        /// </summary>
        public static implicit operator AssignableOf<TBase>(Type obj)
        {
            return new AssignableOf<TBase>(obj);
        }

        public static implicit operator Type(AssignableOf<TBase> wrapper)
        {
            return wrapper.type;
        }

        override public string ToString()
        {
            return this.name;
        }
    }

    // Generic wrapper class that abstracts the <Type> requirement to either derive from <TBase> or implement it.
    public class AssignableOf<TBase, TDerived> : AssignableOf<TBase> where TDerived : TBase
    {
        /// <summary>
        /// The where clause moves the check to compile time, so this constructor cannot throw.
        /// </summary>
        public AssignableOf() : base(typeof(TDerived))
        {

        }
    }
}
