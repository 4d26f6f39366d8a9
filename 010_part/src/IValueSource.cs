/// <summary>
/// Extends the two inherited interfaces with a typed CurrentValue method, marked SpecialName in
/// metadata.
/// </summary>
internal interface IValueSource<T> : IUntypedEnumerator, IReleasable
{
    [System.Runtime.CompilerServices.SpecialName]
    T CurrentValue();
}
