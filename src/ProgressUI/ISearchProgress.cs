/*
 * Receives search progress as a searched count out of a total, then completion.
 */
namespace RentaDor.ProgressUI
{
    public interface ISearchProgress
    {
        void Report(int searchCount, int totalCount);
        void OperationComplated();
    }
}
