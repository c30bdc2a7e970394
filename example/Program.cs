// Plays the WebM file given as the argument to its end through SharpTest, at 30 updates a second.
using System;
using Sharplibsimplewebm;

if (args.Length != 1)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- <movie.webm>");
    return 2;
}

var movie = new SharpTest(args[0]);
if (movie.GetError() != 0)
{
    Console.Error.WriteLine($"cannot play {args[0]}: error {movie.GetError()}");
    return 1;
}

int updates = 0;
while (!movie.IsEndPlaying())
{
    movie.Update(1f / 30f);
    updates++;
}
Console.WriteLine($"movie: {movie.movieWidth} x {movie.movieHeight}");
Console.WriteLine($"updates: {updates}");
Console.WriteLine($"colour range: {movie.GetColorRange()}");
movie.Dispose();
return 0;
