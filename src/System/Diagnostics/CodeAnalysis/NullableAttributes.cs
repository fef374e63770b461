using System.Diagnostics.CodeAnalysis;

namespace System.Diagnostics.CodeAnalysis
{
    /// <summary>Specifies that an output will not be <see langword="null" /> even if the corresponding type allows it.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = true)]
    internal sealed class NotNullAttribute : Attribute
    {
        /// <summary>Initializes a new instance of the <see cref="NotNullAttribute" /> class.</summary>
        public NotNullAttribute()
        {
        }
    }

    /// <summary>
    /// Specifies that when a method returns <see cref="ReturnValue"/>,
    /// the parameter will not be null even if the corresponding type allows it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false)]
    internal sealed class NotNullWhenAttribute : Attribute
    {
        /// <summary>Initializes a new instance of the <see cref="NotNullWhenAttribute" /> class.</summary>
        /// <param name="returnValue">
        /// The return value condition. If the method returns this value, the
        /// associated parameter will not be <see langword="null" />.
        /// </param>
        public NotNullWhenAttribute(bool returnValue)
        {
            // The compiler matches this attribute by name. With [NotNullWhen(true)] on an out
            // parameter, after "if (TryGet(out x))" x counts as non-null inside the true branch
            // only.
            ReturnValue = returnValue;
        }

        /// <summary>Gets the return value condition.</summary>
        /// <returns>
        /// The return value condition. If the method returns this value, the associated
        /// parameter will not be <see langword="null" />.
        /// </returns>
        public bool ReturnValue { get; }
    }

    /// <summary>
    /// Specifies that an output may be <see langword="null" /> even if the
    /// corresponding type disallows it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.ReturnValue, Inherited = false)]
    internal sealed class MaybeNullAttribute : Attribute
    {
        /// <summary>Initializes a new instance of the <see cref="MaybeNullAttribute" /> class.</summary>
        public MaybeNullAttribute()
        {
        }
    }

    /// <summary>
    /// Specifies that null is allowed as an input even if the corresponding
    /// type disallows it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, Inherited = false)]
    internal sealed class AllowNullAttribute : Attribute
    {
        /// <summary>Initializes a new instance of the <see cref="AllowNullAttribute" /> class.</summary>
        public AllowNullAttribute()
        {
        }
    }

    /// <summary>
    /// Specifies that the method will not return if the associated Boolean parameter
    /// is passed the specified value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
    internal class DoesNotReturnIfAttribute : Attribute
    {
        /// <summary>Initializes the attribute with the specified parameter value.</summary>
        /// <param name="parameterValue">
        /// The condition parameter value. If the parameter is passed this value, the method will not return.
        /// </param>
        public DoesNotReturnIfAttribute(bool parameterValue)
        {
            // With [DoesNotReturnIf(false)] on a bool parameter, the compiler assumes that
            // argument was true after the call. A call like Assert(x != null) therefore lets later
            // code treat x as non-null.
            ParameterValue = parameterValue;
        }

        /// <summary>Gets the condition parameter value.</summary>
        public bool ParameterValue { get; }
    }
}
