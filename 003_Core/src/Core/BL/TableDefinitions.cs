/*
 * Read-only description of a table: its name, definition kind, primary keys, fields, parameters
 * and whether identity is used.
 */
namespace Core.BL
{
    public interface ITableDefinitions
    {
        tableDefinitionType_enum tableDefinitionType { get; }
        string[] PrimaryKeys { get; }
        string[] Fields { get; }
        string[] Parameters { get; }
        string Table { get; }
        bool UseIdentity { get; }
    }
}
