/*
 * A holder whose only member is a Data property of type ElrodexUserData.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
    public class OlxUser
    {
        // Properties
        public ElrodexUserData Data { get; set; }
    }
}
