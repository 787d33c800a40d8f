// Stand-in root for the stubs project: the stand-ins of the engine, the maker's framework and the SDKs live here.
namespace stubs { }
