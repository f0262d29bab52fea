/*
 * Holds one key's identifier together with its string form and a byte buffer, as three plain
 * get/set properties with no checks or conversion between them.
 */
using System;

namespace BmpDataReadTest
{
    class KeyParam
    {
        private string id;              // 密钥标识符

        public string ID
        {
            get { return id; }
            set { id = value; }
        }
        private string keyString;       // 密钥字符串

        public string KeyString
        {
            get { return keyString; }
            set { keyString = value; }
        }
        private Byte[] keyBuffer;

        public Byte[] KeyBuffer
        {
            get { return keyBuffer; }
            set { keyBuffer = value; }
        }
    }
}
