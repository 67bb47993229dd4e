/*
 * Joins a list of byte arrays into one flat array, image_list, keeping list order. The constructor
 * fills the list through CreateImageCollection, and CreateTotalByteArrayList must be called after
 * that to build the result.
 */
using System.Collections.Generic;

namespace UPAN_WIN
{
    internal class BinDataArrayCollector : BinareData
    {
        public byte[] image_list;
        //      ***********   Private parts   ***********

        private List<byte[]> image_collection;

        //      ************   Constructor   ************
        public BinDataArrayCollector()
        {
            image_collection = new List<byte[]>();
            CreateImageCollection();
        }

        //      ************   Public Functions   ************
        public void CreateTotalByteArrayList()
        {
            // With no entries the method returns without assigning image_list, which then keeps
            // its earlier value, or null if it was never built.
            if (image_collection.Count == 0) return;
            //find List size
            int total_length = 0;
            foreach (byte[] single_image in image_collection)
            {
                total_length += single_image.Length;
            }
            //creating new list
            image_list = new byte[total_length];
            //copy data into new list
            int saved_length;
            saved_length = 0;
            foreach (byte[] single_image in image_collection)
            {
                // Each array lands right after the ones before it. For example, lengths 3 and 5
                // give a total of 8, with the second array copied at offset 3.
                System.Array.Copy(single_image, 0, image_list, saved_length, single_image.Length);
                saved_length += single_image.Length;
            }
        }

        //      ************   Private Functions   ************

        private void CreateImageCollection()
        {

        }
    }
}
