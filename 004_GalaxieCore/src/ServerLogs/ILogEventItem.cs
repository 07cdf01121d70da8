/*
 * One named option of a log event, holding a full value and a short form.
 */
namespace Galaxie.Core.ServerLogs
{
    public interface ILogEventItem
    {
        string Name { get; }

        object ShortValueObject { get; }

        object ValueObject { get; }
    }
}
