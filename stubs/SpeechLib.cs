// Stand-in for the SAPI COM interop (SpeechLib), which Intro.cs imports and never calls.
namespace SpeechLib { }
