// Stand-in for the Google2u runtime (namespace Google2u): the interfaces the generated tables in
// src/Google2u implement. Every row class has GetStringData(colID); every table has GetGenRow(rowName).
namespace Google2u
{
    public interface IGoogle2uRow
    {
        string GetStringData(string colID);
    }

    public interface IGoogle2uDB
    {
        IGoogle2uRow GetGenRow(string in_RowString);
    }
}
