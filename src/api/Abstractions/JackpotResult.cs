/*
 * A jackpot outcome made of an amount, a type and an info string. Clone is a shallow copy, which
 * gives an independent object because the fields are a decimal and immutable strings.
 */
using System;

namespace BRIVATIA.Games.Abstractions
{
    public class JackpotResult : ICloneable
    {
        public decimal Win { get; set; }
        public string Type { get; set; }
        public string Info { get; set; }  

        public void PrintResult()
        {
            Console.Write(Environment.NewLine);
            Console.WriteLine("--------Jackpot Result--------");
            Console.WriteLine("Type: {0}, Win: {1}, Info: {2}", Type, Win, Info);               
            Console.WriteLine("------------------------------"); 
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

    }
}
