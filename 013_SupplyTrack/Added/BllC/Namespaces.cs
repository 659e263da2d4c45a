// Written for the build: namespaces that files of the BllC list import with a using directive but from which they take
// no type. An import needs one type in the namespace for it to resolve; the holder below gives it (no 013, 007, 015 or
// stub code names a type Time, so the namespace hides nothing). Time.Objects: ManifestacionValorXPeriodo.cs.
namespace Time.Objects { internal static class BllCNamespaceHolder { } }
