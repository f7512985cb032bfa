/*
 * Groups the fields of one init command as a plain value type; Data, Validate and Mask are held as
 * unparsed strings.
 */
using System;

namespace EtherCATClassLibrary
{
    struct InitCmd
    {
        public short ADP;
        public UInt16 ADO;
        public UInt16 Length;
        public string Data;
        public string Validate;
        public string Mask;
        public UInt16 Timeout;
        public UInt16 Retries;
        public bool NewCycle;
        public string Comment;
        public string Transition;
        public string Cmd;
    }
}
