/*
 * Writes log lines to the console. Log puts the level's name in brackets before the message, so a
 * level named INFO and the message Ready give "[INFO] Ready", while Error writes the bare message
 * to standard error.
 */
using System;


namespace RalveZa
{
    public class LoggerLevel
    {
        public string name { get; private set; }
        public int value { get; private set; }
        public string color { get; private set; }

        public LoggerLevel(string name, int value, string color)
        {
            this.name = name;
            this.value = value;
            this.color = color;
        }
    }

    public static class Logger
    {
        public static void Log(string message, LoggerLevel level)
        {
            Console.WriteLine("[" + level.name + "] " + message);
        }

        public static void Error(string message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
