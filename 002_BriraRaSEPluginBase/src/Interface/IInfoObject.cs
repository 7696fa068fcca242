/*
 * Exposes named text properties, readable by position or by name, with a count.
 */
namespace BriraRa.SEPluginBase.Interface
{
    public interface IInfoObject
    {
        string this[int index] { get; }
        string this[string property] { get; }
        int PropertyCount { get; }
        string GetProperty(string name);
    }
}
