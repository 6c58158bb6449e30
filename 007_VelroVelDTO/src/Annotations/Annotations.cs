namespace VelroVel.DTO.Annotations
{
  /// <summary>
  /// Means that the annotated element should be invoked as assert method
  /// (while its argument should be checked for not-null constraint).
  /// There is a warning appearing if expression of argument's type (or
  /// argument's member, or invocation of argument) having 'CanBeNull'
  /// annotation and this argument is being dereferenced within the assert method
  /// </summary>
  public enum AssertionConditionType
  {
    /// <summary>
    ///Corresponds value of attributed boolean argument.
    /// Takes truth constant from the attributed boolean argument expression
    /// (true &amp; false) and treats attributed method as if it were following:
    /// Abort/Fail/Throw/Assert(false) or Abort/Fail/Throw/Assert(true).
    /// </summary>
    IS_TRUE = 0,

    /// <summary>
    /// Corresponds opposed value of attributed boolean argument.
    /// Takes truth constant from the attributed boolean argument expression
    /// (true &amp; false) and treats attributed method as if it were following:
    /// Abort/Fail/Throw/Assert(true) or Abort/Fail/Throw/Assert(false).
    /// </summary>
    IS_FALSE = 1,

    /// <summary>
    /// Corresponds condition of attributed object reference argument.
    /// Reports warning on invocation if attributed expression can be
    /// (Fails when CanBeNullAttribute is present) or null
    /// (Successes when NotNullAttribute is present)
    /// at the moment of method call.
    /// </summary>
    IS_NULL = 2,

    /// <summary>
    /// Corresponds opposed condition of attributed object reference argument.
    /// Reports warning on invocation if attributed expression can never be
    /// (Succeeds when CanBeNullAttribute is present) or always
    /// (Fails when NotNullAttribute is present) null
    /// at the moment of method call.
    /// </summary>
    IS_NOT_NULL = 3,
  }

  /// <summary>
  /// ReSharper-specific collection access type
  /// </summary>
  /// <seealso cref="CollectionAccessAttribute"/>
  [System.Flags]
  public enum CollectionAccessType
  {
    /// <summary>
    /// No access to the collection itself
    /// </summary>
    None = 0,

    /// <summary>
    /// Collection content is read (assumes per-element processing)
    /// </summary>
    Read = 1,

    /// <summary>
    /// Collection content could be modified by parameter invocation.
    /// This counts collection modification methods like added items (ICollection.Add, Stack.Push, ...),
    /// removed items (ICollection.Remove, Stack.Pop, ...) and methods like Array.Sort, Array.Reverse.
    /// </summary>
    ModifyExistingContent = 2,

    /// <summary>
    /// Collection itself is modified.
    /// This counts methods that result in losing collection content associations, as Array.Preserve in VB.
    /// </summary>
    UpdatedContent = ModifyExistingContent | 4,
  }

  /// <summary>
  /// ReSharper-specific usage kinds
  /// </summary>
  /// <seealso cref="UsedImplicitlyAttribute"/>
  [System.Flags]
  public enum ImplicitUseKindFlags
  {
    /// <summary>
    /// Default value of value variable
    /// </summary>
    Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

    /// <summary>
    /// Entity access: <c>print( var )</c>, <c>x = var.member</c>, <c>do { ... } while ( var )</c>, <c>if ( var ) { ... }</c>, <c> var1( var2 )</c>, etc
    /// </summary>
    Access = 1,

    /// <summary>
    /// Entity assignment: <c>var.member = value;</c>
    /// </summary>
    Assign = 2,

    /// <summary>
    /// Entity instantiation: <c>new Type</c>, <c>new List&lt;Type&gt;</c>...
    /// </summary>
    InstantiatedWithFixedConstructorSignature = 4,

    /// <summary>
    /// Entity instantiation: <c>new Type</c>, <c>new List&lt;Type&gt;</c>, as well as <c>List&lt;Type&gt; foo = [ .. ]</c>, <c>Type* data = { 1, 2, 3 }</c>...
    /// </summary>
    InstantiatedNoFixedConstructorSignature = 8,
  }

  /// <summary>
  /// Applicability of attribute in respective target
  /// </summary>
  /// <seealso cref="UsedImplicitlyAttribute"/>
  [System.Flags]
  public enum ImplicitUseTargetFlags
  {
    /// <summary>
    /// Default value of target variable
    /// </summary>
    Default = Itself,

    /// <summary>
    /// When self-entity with attribute has <see cref="ImplicitUseTargetFlags"/> infected
    /// </summary>
    Itself = 1,

    /// <summary>
    /// Members owned by target entities
    /// </summary>
    Members = WithMembers & ~Itself,

    /// <summary>
    /// Self-entity attribute and members owned by targeted entities
    /// </summary>
    WithMembers = 3,
  }
}
