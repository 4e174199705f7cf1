/*
 * Lazily builds one AutoMapper IMapper from an empty configuration on the first GetInstance call,
 * then returns that cached instance.
 */
using AutoMapper;

namespace Models
{
    sealed class Mapper
    {
        private static IMapper _mapper { get; set; }
        public static IMapper GetInstance()
        {
            if (_mapper == null)
            {
                var config = new MapperConfiguration(cfg =>
                {

                });
                _mapper = config.CreateMapper();
            }
            return _mapper;
        }
    }
}
