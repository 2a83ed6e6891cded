/*
 * Declares ITriggerElement, an interface with no members.
 */
namespace RalveZa.TriggerSystem
{
    public interface ITriggerElement
    {
    }
}
