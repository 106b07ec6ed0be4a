using AutoMapper;

namespace Bralavia.Business.Common.UseCases.Mappers
{
    /// <summary>
    /// Maps TSource to TDestination with the maps of the AutoMapper profiles given.
    /// </summary>
    public class Mapper<TSource, TDestination>
    {
        private readonly IMapper _mapper;

        public Mapper(params Profile[] profiles)
        {
            var configuration = new MapperConfiguration(cfg => cfg.AddProfiles(profiles));
            _mapper = configuration.CreateMapper();
        }

        public TDestination Map(TSource source)
        {
            return _mapper.Map<TSource, TDestination>(source);
        }
    }
}
