namespace Bralavia.Core.UseCases.Interfaces
{
    /// <summary>
    /// A use case taking one input.
    /// </summary>
    public interface IInteractorRequestHandler<TIn, TOut>
    {
        IRequestResult<TOut> Handle(TIn data);
    }

    /// <summary>
    /// A use case taking a key (an account id or track data) and a request body.
    /// </summary>
    public interface IInteractorRequestHandler<TIn1, TIn2, TOut>
    {
        IRequestResult<TOut> Handle(TIn1 data1, TIn2 data2);
    }
}
