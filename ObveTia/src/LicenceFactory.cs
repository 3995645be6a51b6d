/*
 * Builds the catalogue of licences, each of which ties a set of product tags together. Every
 * licence is registered in a Licences collection and linked both ways with its Product objects.
 * CreateLicences is the single entry point. It first registers the licences already attached to
 * the supplied products, then creates each licence from a tag, a long name and a list of product
 * tags, or adds products to a licence already registered. All linking goes through the
 * Product-list WithProducts, which adds the product to the licence's AllProducts and the licence
 * to the product's AllLicences, each keyed by tag. Many licences copy another licence's products,
 * so a source licence must be complete before it is copied, and the order of calls in
 * CreateLicences is part of the result.
 */
using SyreVan;
using System.Collections.Generic;
using System.Linq;

namespace ObveTia
{
    /// <summary>
    /// Creates all licence and product definitions. 
    /// </summary>
    /// <remarks>
    /// Do NOT modify the licence/product tags without discussing this
    /// with the server/website teams, as those systems rely on these
    /// tags for handling database requests.
    /// </remarks>
    static class LicenceFactory
    {
        /// <summary>
        /// Creates a new licence and registers it in licences under its tag before any product is
        /// linked, then hands off to the other overload to attach the listed products. The licence
        /// is returned so that a caller can pass it straight to WithProducts and copy another
        /// licence's products, as most Grid licences below do. An empty productTags list gives a
        /// registered licence with no products. Every licence made here gets the literal 0 as its
        /// second constructor argument.
        /// </summary>
        private static Licence CreateLicence(string tag, string longName, Licences licences, Products products, params string[] productTags)
        {
            var licence = new Licence(tag, 0, longName);
            // Registering first means the licence can be found through licences.item even when its
            // product list is empty and it is only filled by a later copy.
            licences.Add(licence.Tag, licence);
            return CreateLicence(licence, products, productTags);
        }

        /// <summary>
        /// Attaches the products named by productTags to a licence that already exists and returns
        /// it. It serves both new licences and ones fetched with licences.item. Each tag is
        /// resolved through products.item. The Select is lazy, so each lookup happens inside the
        /// loop of WithProducts, one tag at a time and in the order given.
        /// </summary>
        private static Licence CreateLicence(Licence licence, Products products, params string[] productTags)
        {
            licence.WithProducts(productTags.Select(p => products.item(p)));
            return licence;
        }

        /// <summary>
        /// Copies the products that licence from holds at the moment of the call into licence.
        /// Products added to from afterwards are not carried over, so from must already hold its
        /// full set. For example, GENUS copies GENGB only after GENGB has received its Grid 3
        /// products. Cast throws InvalidCastException if any item in from.AllProducts is not a
        /// Product.
        /// </summary>
        private static void WithProducts(this Licence licence, Licence from)
        {
            licence.WithProducts(from.AllProducts.Items().Cast<Product>());
        }

        /// <summary>
        /// Makes the link in both directions for each product, in enumeration order. After the
        /// loop, every product of the licence lists that licence in its AllLicences. This is the
        /// same relation that the registration loop at the start of CreateLicences reads back from
        /// products.
        /// </summary>
        private static void WithProducts(this Licence licence, IEnumerable<Product> products)
        {
            foreach (var p in products)
            {
                licence.AllProducts.Add(p.Tag, p);
                p.AllLicences.Add(licence.Tag, licence);
            }
        }

        /// <summary>
        /// Fills licences with every licence definition, taking all product tags from products, so
        /// products must already hold each tag named below. Calls run top to bottom, and later
        /// calls fetch earlier licences with licences.item. A licence therefore has to be created
        /// before any line that copies or extends it. Moving a line above its source changes what
        /// the copy receives, or asks item for a tag not yet registered.
        /// </summary>
        public static void CreateLicences(Products products, Licences licences)
        {
            Logger.Instance.Info("Creating licences...");

            // Registers every licence that some product already links to before this method runs.
            // VDEG3, VDEAL, VHEOX, GRID2 and PAKOR are fetched with licences.item further down but
            // are not created in this method. This loop registers any of them that products
            // already link to. A licence linked to several products is reached once per product
            // here.
            foreach (var l in from p in products.Items().Cast<Product>()
                              from l in p.AllLicences.Items().Cast<Licence>()
                              select l)
            {
                licences.Add(l.Tag, l);
            }

            // Acapela voice licences follow, each bundling the voice product tags listed for one
            // language or region. A voice product can sit in several licences. For example,
            // ACA9_Nizar22k_HQ is in ACAR1, ACEUK, ACUK2 and ACENG, and all four end up in that
            // product's AllLicences.
            CreateLicence("ACAR1", "Acapela Arabic", licences, products,
           "ACA9_Leila22k_HQ", "ACA9_Mehdi22k_HQ", "ACA9_Nizar22k_HQ", "ACA9_Salma22k_HQ");

            CreateLicence("ACAUS", "Acapela Australian", licences, products,
            "ACA9_Tyler22k_HQ", "ACA9_Lisa22k_HQ", "ACA9_Rachel22k_HQ");

            // ACAU2 is ACAUS without ACA9_Rachel22k_HQ. Like the other Adult licences, it is spelt
            // out in full rather than copied from its wider counterpart, so an edit to one list is
            // not reflected in the other.
            CreateLicence("ACAU2", "Acapela Australian English Adult", licences, products,
            "ACA9_Tyler22k_HQ", "ACA9_Lisa22k_HQ");

            CreateLicence("ACDBE", "Acapela Dutch Belgian", licences, products,
            "ACA9_Jeroen22k_HQ", "ACA9_Sofie22k_HQ", "ACA9_Zoe22k_HQ", "ACA9_Els22k");

            CreateLicence("ACPBR", "Acapela Portuguese Brazilian", licences, products,
            "ACA9_Marcia22k_HQ", "ACA9_Paola22k");

            CreateLicence("ACEUK", "Acapela UK English", licences, products,
            "ACA9_Nizar22k_HQ", "ACA9_Deepa22k_HQ", "ACA9_Graham22k_HQ", "ACA9_Lucy22k_HQ", "ACA9_Peter22k_HQ",
            "ACA9_QueenElizabeth22k_HQ", "ACA9_Rachel22k_HQ", "ACA9_Nelly22k_HQ", "ACA9_Kenny22k_HQ");

            // ACUK2 holds the seven ACEUK voices other than ACA9_Nelly22k_HQ and ACA9_Kenny22k_HQ,
            // plus ACA9_Rhona22k_HQ, which ACEUK does not list.
            CreateLicence("ACUK2", "Acapela UK English Adult", licences, products,
            "ACA9_Nizar22k_HQ", "ACA9_Deepa22k_HQ", "ACA9_Graham22k_HQ", "ACA9_Lucy22k_HQ", "ACA9_Peter22k_HQ",
            "ACA9_QueenElizabeth22k_HQ", "ACA9_Rachel22k_HQ", "ACA9_Rhona22k_HQ");

            CreateLicence("ACCAN", "Acapela Canadian", licences, products,
            "ACA9_Heather22k_HQ", "ACA9_Kenny22k_HQ", "ACA9_Laura22k_HQ", "ACA9_Micah22k_HQ", "ACA9_Nelly22k_HQ",
            "ACA9_Ryan22k_HQ", "ACA9_Saul22k_HQ", "ACA9_Tracy22k_HQ", "ACA9_Will22k_HQ", "ACA9_Louise22k_HQ",
            "ACA9_Antoine22k_HQ");

            // ACCA2 is ACCAN less ACA9_Kenny22k_HQ and ACA9_Nelly22k_HQ, which takes the list from
            // 11 tags to 9.
            CreateLicence("ACCA2", "Acapela Canadian English/French Adult", licences, products,
            "ACA9_Heather22k_HQ", "ACA9_Laura22k_HQ", "ACA9_Micah22k_HQ", "ACA9_Ryan22k_HQ", "ACA9_Saul22k_HQ",
            "ACA9_Tracy22k_HQ", "ACA9_Will22k_HQ", "ACA9_Louise22k_HQ", "ACA9_Antoine22k_HQ");

            CreateLicence("ACCZH", "Acapela Czech", licences, products,
            "ACA9_Eliska22k_HQ", "ACA9_Sabrine22k");

            CreateLicence("ACDAN", "Acapela Danish", licences, products,
           "ACA9_Mette22k_HQ", "ACA9_Rasmus22k_HQ");

            CreateLicence("ACDNE", "Acapela Dutch Netherlands", licences, products,
            "ACA9_Daan22k_HQ", "ACA9_Femke22k_HQ", "ACA9_Jasmijn22k_HQ", "ACA9_Max22k_HQ", "ACA9_Hilde22k",
            "ACA9_Jan22k");

            CreateLicence("ACFAR", "Acapela Faroese", licences, products,
            "ACA9_Hanus22k_HQ", "ACA9_Hanna22k_HQ");

            CreateLicence("ACFIN", "Acapela Finnish", licences, products,
            "ACA9_Sanna22k_HQ", "ACA9_Samuel22k_HQ");

            CreateLicence("ACFRE", "Acapela French", licences, products,
            "ACA9_Alice22k_HQ", "ACA9_Antoine22k_HQ", "ACA9_Bruno22k_HQ", "ACA9_Claire22k_HQ", "ACA9_Julie22k_HQ",
            "ACA9_Margaux22k_HQ", "ACA9_Manon22k_HQ", "ACA9_Caroline22k", "ACA9_Anais22k_HQ", "ACA9_Louise22k_HQ");

            CreateLicence("ACGER", "Acapela German", licences, products,
            "ACA9_Andreas22k_HQ", "ACA9_Julia22k_HQ", "ACA9_Klaus22k_HQ", "ACA9_Sarah22k_HQ", "ACA9_Claudia22k_HQ");

            // Single-voice licences such as ACGRK still go through the params overload; the one
            // tag becomes a one-element array.
            CreateLicence("ACGRK", "Acapela Greek", licences, products, "ACA9_Dimitris22k_HQ");
            CreateLicence("ACITA", "Acapela Italian", licences, products, "ACA9_Chiara22k_HQ", "ACA9_Fabiana22k_HQ", "ACA9_Vittorio22k_HQ");
            CreateLicence("ACJAP", "Acapela Japanese", licences, products, "ACA9_Sakura22k_HQ");
            CreateLicence("ACKOR", "Acapela Korean", licences, products, "ACA9_Minji22k_HQ");

            CreateLicence("ACMAN", "Acapela Mandarin Chinese", licences, products, "ACA9_Lulu22k_HQ");

            CreateLicence("ACNOR", "Acapela Norwegian", licences, products, "ACA9_Bente22k_HQ", "ACA9_Kari22k_HQ", "ACA9_Olav22k_HQ");
            CreateLicence("ACPOL", "Acapela Polish", licences, products, "ACA9_Ania22k_HQ", "ACA9_Monika22k_HQ");

            CreateLicence("ACPOR", "Acapela Portuguese", licences, products, "ACA9_Celia22k_HQ", "ACA9_Elia22k", "ACA9_Ester22k");

            CreateLicence("ACRUS", "Acapela Russian", licences, products, "ACA9_Alyona22k_HQ");

            CreateLicence("ACSPA", "Acapela Spanish", licences, products, "ACA9_Antonio22k_HQ", "ACA9_Ines22k_HQ", "ACA9_Laia22k_HQ", "ACA9_Maria22k_HQ",
                "ACA9_Rosa22k_HQ", "ACA9_Javier22k");

            CreateLicence("ACSWE", "Acapela Swedish", licences, products, "ACA9_Elin22k_HQ", "ACA9_Emil22k_HQ", "ACA9_Emma22k_HQ", "ACA9_Erik22k_HQ",
                "ACA9_Kal22k_HQ", "ACA9_Mia22k_HQ");

            CreateLicence("ACTUR", "Acapela Turkish", licences, products, "ACA9_Ipek22k_HQ", "ACA9_Ceren22k");
            CreateLicence("ACEUS", "Acapela US English", licences, products, "ACA9_Heather22k_HQ", "ACA9_Kenny22k_HQ", "ACA9_Laura22k_HQ",
                "ACA9_Micah22k_HQ", "ACA9_Nelly22k_HQ", "ACA9_Ryan22k_HQ", "ACA9_Saul22k_HQ", "ACA9_Tracy22k_HQ", "ACA9_Will22k_HQ", "ACA9_Rosa22k_HQ");

            // ACUS2 drops the same two voices, Kenny and Nelly, from ACEUS, going from 10 tags to
            // 8.
            CreateLicence("ACUS2", "Acapela US English Adult", licences, products, "ACA9_Heather22k_HQ", "ACA9_Laura22k_HQ", "ACA9_Micah22k_HQ",
                "ACA9_Ryan22k_HQ", "ACA9_Saul22k_HQ", "ACA9_Tracy22k_HQ", "ACA9_Will22k_HQ", "ACA9_Rosa22k_HQ");

            // ACENG is the union of ACEUS (10 tags) and ACEUK (9 tags). Kenny and Nelly are in
            // both, so it lists 10 + 9 - 2 = 17. Because it is written out by hand, it does not
            // follow later edits to either source list.
            CreateLicence("ACENG", "Acapela English", licences, products, "ACA9_Heather22k_HQ", "ACA9_Kenny22k_HQ", "ACA9_Laura22k_HQ",
               "ACA9_Micah22k_HQ", "ACA9_Nelly22k_HQ", "ACA9_Ryan22k_HQ", "ACA9_Saul22k_HQ", "ACA9_Tracy22k_HQ", "ACA9_Will22k_HQ", "ACA9_Rosa22k_HQ",
               "ACA9_Nizar22k_HQ", "ACA9_Deepa22k_HQ", "ACA9_Graham22k_HQ", "ACA9_Lucy22k_HQ", "ACA9_Peter22k_HQ", "ACA9_QueenElizabeth22k_HQ",
               "ACA9_Rachel22k_HQ");

            // Child voice licences, with two voices per language except ACCUS.
            CreateLicence("ACCAU", "Acapela Australian English Child", licences, products, "ACA9_Liam22k_HQ", "ACA9_Olivia22k_HQ");
            CreateLicence("ACCFR", "Acapela French Child", licences, products, "ACA9_Valentin22k_HQ", "ACA9_Elise22k_HQ");

            CreateLicence("ACCDE", "Acapela German Child", licences, products, "ACA9_Jonas22k_HQ", "ACA9_Lea22k_HQ");
            CreateLicence("ACCNE", "Acapela Dutch Child", licences, products, "ACA9_Merel22k_HQ", "ACA9_Thijs22k_HQ");
            CreateLicence("ACCNO", "Acapela Norwegian Child", licences, products, "ACA9_Elias22k_HQ", "ACA9_Emilie22k_HQ");
            CreateLicence("ACCSV", "Acapela Swedish Child", licences, products, "ACA9_Filip22k_HQ", "ACA9_Freja22k_HQ");
            CreateLicence("ACCUK", "Acapela UK English Child", licences, products, "ACA9_Harry22k_HQ", "ACA9_Rosie22k_HQ");
            // ACCUS adds ACA9_Nelly22k_HQ and ACA9_Kenny22k_HQ, which ACEUS also holds, and
            // ACA9_EmilioEnglish22k_HQ and ACA9_ValeriaEnglish22k_HQ. The latter two are separate
            // tags from the ACA9_Emilio22k_HQ and ACA9_Valeria22k_HQ in ACCES.
            CreateLicence("ACCUS", "Acapela US English Child", licences, products, "ACA9_Josh22k_HQ", "ACA9_Ella22k_HQ", "ACA9_Nelly22k_HQ", "ACA9_Kenny22k_HQ",
                "ACA9_EmilioEnglish22k_HQ", "ACA9_ValeriaEnglish22k_HQ", "ACA9_Malik22k_HQ", "ACA9_Tiana22k_HQ");

            CreateLicence("ACCES", "Acapela US Spanish Child", licences, products, "ACA9_Emilio22k_HQ", "ACA9_Valeria22k_HQ");

            // Nuance Vocalizer licences, one per language or region, each naming Vocalizer_
            // product tags. The wider licences at the end of this block repeat the regional lists
            // rather than copying the regional licences.
            CreateLicence("NVARW", "Nuance Vocalizer Arabic", licences, products, "Vocalizer_Laila", "Vocalizer_Maged", "Vocalizer_Tarik");
            CreateLicence("NVBAE", "Nuance Vocalizer Basque", licences, products, "Vocalizer_Miren");
            CreateLicence("NVBGB", "Nuance Vocalizer Bulgarian", licences, products, "Vocalizer_Daria");
            CreateLicence("NVBHI", "Nuance Vocalizer Bihari (India)", licences, products, "Vocalizer_Jaya");
            CreateLicence("NVBNI", "Nuance Vocalizer Bengali", licences, products, "Vocalizer_Paya");
            CreateLicence("NVCAE", "Nuance Vocalizer Catalan", licences, products, "Vocalizer_Jordi", "Vocalizer_Montserrat");
            CreateLicence("NVCAH", "Nuance Vocalizer Cantonese", licences, products, "Vocalizer_Sin-Ji");
            CreateLicence("NVCZC", "Nuance Vocalizer Czech", licences, products, "Vocalizer_Iveta", "Vocalizer_Zuzana");
            CreateLicence("NVDAD", "Nuance Vocalizer Danish", licences, products, "Vocalizer_Magnus", "Vocalizer_Sara");
            CreateLicence("NVDUB", "Nuance Vocalizer Belgian Dutch", licences, products, "Vocalizer_Ellen");
            CreateLicence("NVDUN", "Nuance Vocalizer Netherlands Dutch", licences, products, "Vocalizer_Claire", "Vocalizer_Xander");
            CreateLicence("NVENA", "Nuance Vocalizer Australian English", licences, products, "Vocalizer_Karen", "Vocalizer_Lee");
            CreateLicence("NVENE", "Nuance Vocalizer Irish English", licences, products, "Vocalizer_Moira");
            CreateLicence("NVENG", "Nuance Vocalizer British English", licences, products, "Vocalizer_Daniel", "Vocalizer_Kate", "Vocalizer_Malcolm", "Vocalizer_Oliver", "Vocalizer_Serena");
            CreateLicence("NVENI", "Nuance Vocalizer Indian English", licences, products, "Vocalizer_Rishi", "Vocalizer_Sangeeta", "Vocalizer_Veena");
            CreateLicence("NVENS", "Nuance Vocalizer Scottish English", licences, products, "Vocalizer_Fiona");
            CreateLicence("NVENU", "Nuance Vocalizer US English", licences, products, "Vocalizer_Allison", "Vocalizer_Ava", "Vocalizer_Joelle", "Vocalizer_Nathan",
                "Vocalizer_Noelle", "Vocalizer_Samantha", "Vocalizer_Susan", "Vocalizer_Tom", "Vocalizer_Zoe");
            CreateLicence("NVENZ", "Nuance Vocalizer South African English", licences, products, "Vocalizer_Tessa");
            CreateLicence("NVESC", "Nuance Vocalizer Spanish (Chile)", licences, products, "Vocalizer_Francisca");
            CreateLicence("NVFIF", "Nuance Vocalizer Finnish", licences, products, "Vocalizer_Onni", "Vocalizer_Satu");
            CreateLicence("NVFRC", "Nuance Vocalizer Canadian French", licences, products, "Vocalizer_Amelie", "Vocalizer_Chantal", "Vocalizer_Nicolas");
            CreateLicence("NVFRF", "Nuance Vocalizer French (France)", licences, products, "Vocalizer_Audrey", "Vocalizer_Aurelie", "Vocalizer_Thomas");
            CreateLicence("NVGED", "Nuance Vocalizer German", licences, products, "Vocalizer_Anna", "Vocalizer_Markus", "Vocalizer_Petra", "Vocalizer_Viktor", "Vocalizer_Yannick");
            CreateLicence("NVGLE", "Nuance Vocalizer Galician", licences, products, "Vocalizer_Carmela");
            CreateLicence("NVGRG", "Nuance Vocalizer Greek", licences, products, "Vocalizer_Melina", "Vocalizer_Nikos");
            CreateLicence("NVHEI", "Nuance Vocalizer Hebrew", licences, products, "Vocalizer_Carmit");
            CreateLicence("NVHII", "Nuance Vocalizer Hindi", licences, products, "Vocalizer_Lekha", "Vocalizer_Neel");
            CreateLicence("NVHRH", "Nuance Vocalizer Croatian (Croatia)", licences, products, "Vocalizer_Lana");
            CreateLicence("NVHUH", "Nuance Vocalizer Hungarian", licences, products, "Vocalizer_Mariska");
            CreateLicence("NVIDI", "Nuance Vocalizer Indonesian", licences, products, "Vocalizer_Damayanti");
            CreateLicence("NVITI", "Nuance Vocalizer Italian", licences, products, "Vocalizer_Alice", "Vocalizer_Federica", "Vocalizer_Luca", "Vocalizer_Paola");
            CreateLicence("NVJPJ", "Nuance Vocalizer Japanese", licences, products, "Vocalizer_Ayane", "Vocalizer_Daisuke", "Vocalizer_Ichiro", "Vocalizer_Kyoko", "Vocalizer_Mizuki",
                "Vocalizer_Otoya", "Vocalizer_Sakura");
            CreateLicence("NVKNI", "Nuance Vocalizer Kannada (India)", licences, products, "Vocalizer_Alpana");
            CreateLicence("NVKOK", "Nuance Vocalizer Korean", licences, products, "Vocalizer_Sora", "Vocalizer_Yuna");
            CreateLicence("NVMNC", "Nuance Vocalizer Chinese Mandarin", licences, products, "Vocalizer_Tian-Tian");
            CreateLicence("NVMNT", "Nuance Vocalizer Taiwanese Mandarin", licences, products, "Vocalizer_Mei-Jia");
            CreateLicence("NVMRI", "Nuance Vocalizer Marathi", licences, products, "Vocalizer_Ananya");
            CreateLicence("NVMSM", "Nuance Vocalizer Malay", licences, products, "Vocalizer_Amira");
            CreateLicence("NVNON", "Nuance Vocalizer Norwegian", licences, products, "Vocalizer_Henrik", "Vocalizer_Nora");
            CreateLicence("NVFAI", "Nuance Vocalizer Persian", licences, products, "Vocalizer_Dariush");
            CreateLicence("NVPLP", "Nuance Vocalizer Polish", licences, products, "Vocalizer_Ewa", "Vocalizer_Krzysztof", "Vocalizer_Zosia");
            CreateLicence("NVPTB", "Nuance Vocalizer Brazilian Portuguese", licences, products, "Vocalizer_Felipe", "Vocalizer_Fernanda", "Vocalizer_Luciana");
            CreateLicence("NVPTP", "Nuance Vocalizer Portuguese (Portugal)", licences, products, "Vocalizer_Catarina", "Vocalizer_Joana", "Vocalizer_Joaquim");
            CreateLicence("NVROR", "Nuance Vocalizer Romanian", licences, products, "Vocalizer_Ioana");
            CreateLicence("NVRUR", "Nuance Vocalizer Russian", licences, products, "Vocalizer_Katya", "Vocalizer_Milena", "Vocalizer_Yuri");
            CreateLicence("NVSKS", "Nuance Vocalizer Slovak", licences, products, "Vocalizer_Laura");
            CreateLicence("NVSPA", "Nuance Vocalizer Argentinian Spanish", licences, products, "Vocalizer_Diego");
            CreateLicence("NVSPC", "Nuance Vocalizer Columbian Spanish", licences, products, "Vocalizer_Carlos", "Vocalizer_Soledad");
            CreateLicence("NVSPE", "Nuance Vocalizer Spanish (Spain)", licences, products, "Vocalizer_Jorge", "Vocalizer_Marisol", "Vocalizer_Monica");
            CreateLicence("NVSPM", "Nuance Vocalizer Mexican Spanish", licences, products, "Vocalizer_Angelica", "Vocalizer_Juan", "Vocalizer_Paulina");
            CreateLicence("NVSWS", "Nuance Vocalizer Swedish", licences, products, "Vocalizer_Alva", "Vocalizer_Klara", "Vocalizer_Oskar");
            CreateLicence("NVTAI", "Nuance Vocalizer Tamil", licences, products, "Vocalizer_Vani");
            CreateLicence("NVTEI", "Nuance Vocalizer Telugu", licences, products, "Vocalizer_Geeta");
            CreateLicence("NVTHT", "Nuance Vocalizer Thai", licences, products, "Vocalizer_Kanya", "Vocalizer_Narisa");
            CreateLicence("NVTRT", "Nuance Vocalizer Turkish", licences, products, "Vocalizer_Cem", "Vocalizer_Yelda");
            CreateLicence("NVUAU", "Nuance Vocalizer Ukrainian", licences, products, "Vocalizer_Lesya");
            CreateLicence("NVVAE", "Nuance Vocalizer Valencian", licences, products, "Vocalizer_Empar");
            CreateLicence("NVZHC", "Nuance Vocalizer Chinese (Simplified)", licences, products, "Vocalizer_Bin-Bin", "Vocalizer_Li-Li");
            // NVENW is the union of the seven regional English licences NVENA, NVENE, NVENG,
            // NVENI, NVENS, NVENU and NVENZ: 2 + 1 + 5 + 3 + 1 + 9 + 1 = 22 voices. Each of these
            // voices therefore ends up with two licences in its AllLicences.
            CreateLicence("NVENW", "Nuance Vocalizer English", licences, products, "Vocalizer_Allison", "Vocalizer_Ava", "Vocalizer_Daniel", "Vocalizer_Fiona",
                "Vocalizer_Joelle", "Vocalizer_Karen", "Vocalizer_Kate", "Vocalizer_Lee", "Vocalizer_Malcolm", "Vocalizer_Moira", "Vocalizer_Nathan",
                "Vocalizer_Noelle", "Vocalizer_Oliver", "Vocalizer_Rishi", "Vocalizer_Samantha", "Vocalizer_Sangeeta", "Vocalizer_Serena", "Vocalizer_Susan",
                "Vocalizer_Tessa", "Vocalizer_Tom", "Vocalizer_Veena", "Vocalizer_Zoe");
            // NVFRW joins the three voices of NVFRC and the three of NVFRF into six.
            CreateLicence("NVFRW", "Nuance Vocalizer French", licences, products, "Vocalizer_Amelie", "Vocalizer_Audrey", "Vocalizer_Aurelie", "Vocalizer_Chantal",
                "Vocalizer_Nicolas", "Vocalizer_Thomas");
            // NVMNW joins NVMNC and NVMNT. NVZHW below adds NVZHC's two voices, so
            // Vocalizer_Mei-Jia ends up in NVMNT, NVMNW and NVZHW.
            CreateLicence("NVMNW", "Nuance Vocalizer Mandarin", licences, products, "Vocalizer_Mei-Jia", "Vocalizer_Tian-Tian");
            // NVPTW joins NVPTB and NVPTP, three voices each.
            CreateLicence("NVPTW", "Nuance Vocalizer Portuguese", licences, products, "Vocalizer_Catarina", "Vocalizer_Felipe", "Vocalizer_Fernanda",
                "Vocalizer_Joana", "Vocalizer_Joaquim", "Vocalizer_Luciana");
            // NVSPW covers NVESC, NVSPA, NVSPC, NVSPE and NVSPM: 1 + 1 + 2 + 3 + 3 = 10 voices.
            CreateLicence("NVSPW", "Nuance Vocalizer Spanish", licences, products, "Vocalizer_Angelica", "Vocalizer_Carlos", "Vocalizer_Diego", "Vocalizer_Francisca",
                "Vocalizer_Jorge", "Vocalizer_Juan", "Vocalizer_Marisol", "Vocalizer_Monica", "Vocalizer_Paulina", "Vocalizer_Soledad");
            // NVDUW joins NVDUB's one voice and NVDUN's two.
            CreateLicence("NVDUW", "Nuance Vocalizer Dutch", licences, products, "Vocalizer_Claire", "Vocalizer_Ellen", "Vocalizer_Xander");
            CreateLicence("NVZHW", "Nuance Vocalizer Chinese", licences, products, "Vocalizer_Bin-Bin", "Vocalizer_Li-Li", "Vocalizer_Mei-Jia", "Vocalizer_Tian-Tian");

            // Standalone VEN99 product.
            CreateLicence("VEN99", "All English Grid Sets", licences, products, "VENCT", "VENIV", "VENSB", "VENTT", "VENWP", "VENPD", "VENMW", "VENPA");

            // Grid Sets for The Grid 2.
            CreateLicence("VDEGS", "Seltania Grid Sets for The Grid 2", licences, products, "VDEAG", "VDEMO");
            // Adds three products to VDEG3, which is not created in this method and must already
            // be registered. VDEAL is used here as a product tag and on the next line as a licence
            // tag. Products and licences are held in separate collections, so one string can name
            // one of each.
            CreateLicence(licences.item("VDEG3"), products, "VDEAL", "VDEML", "METAS");
            CreateLicence(licences.item("VDEAL"), products, "METAS");
            // VHEOX is another licence taken from licences.item; it gains five products and is not
            // returned or copied anywhere below.
            CreateLicence(licences.item("VHEOX"), products, "VHEOA", "VHEOB", "VHEOC", "VHEOD", "VHEOE");

            // The Grid 2 stuff
            CreateLicence(licences.item("GRID2"), products, "WIDGT");
            // Grid 2 regional bundles: each new licence gets the four core Grid 2 products and
            // then, through the returned licence, every voice of the matching Acapela licence
            // registered above. For TG2UK that is 4 + 9 = 13 products, the nine coming from ACEUK.
            WithProducts(CreateLicence("TG2UK", "The Grid 2 UK", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02"), licences.item("ACEUK"));
            WithProducts(CreateLicence("TG2BE", "The Grid 2 Belgium", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02"), licences.item("ACDBE"));
            WithProducts(CreateLicence("TG2DK", "The Grid 2 Denmark", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02"), licences.item("ACDAN"));
            WithProducts(CreateLicence("TG2FR", "The Grid 2 France", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02"), licences.item("ACFRE"));
            WithProducts(CreateLicence("TG2DE", "The Grid 2 Germany", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02"), licences.item("ACGER"));
            // G2HRX adds MJPCS and the VDEAG, VDEMO and VDEME products to the core four, then
            // copies ACGER, giving 8 + 5 = 13 products. VDEAG and VDEMO are also in VDEGS.
            WithProducts(CreateLicence("G2HRX", "The Grid 2 Seltania", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02", "MJPCS", "VDEAG", "VDEMO", "VDEME"), licences.item("ACGER"));
            // TG2HE takes the core four plus the four DB products but copies no voice licence,
            // unlike TG2AR on the next line, which adds ACAR1's four voices. G2HEN below shares
            // the long name "The Grid 2 Hebrew"; only the tag tells them apart.
            CreateLicence("TG2HE", "The Grid 2 Hebrew", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02", "DBNOM", "DBNOA", "DBFAD", "DBMUN");
            WithProducts(CreateLicence("TG2AR", "The Grid 2 Arabic", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02", "DBNOM", "DBNOA", "DBFAD", "DBMUN"), licences.item("ACAR1"));
            WithProducts(CreateLicence("TG2NL", "The Grid 2 Netherlands", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02"), licences.item("ACDNE"));
            WithProducts(CreateLicence("TG2ES", "The Grid 2 Spain", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02"), licences.item("ACSPA"));
            WithProducts(CreateLicence("TG2US", "The Grid 2 United States", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02"), licences.item("ACEUS"));
            WithProducts(CreateLicence("TG2PO", "The Grid 2 Polish", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02"), licences.item("ACPOL"));
            WithProducts(CreateLicence("TG2CS", "The Grid 2 Czech", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02"), licences.item("ACCZH"));
            WithProducts(CreateLicence("TG2AU", "The Grid 2 Australia", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02"), licences.item("ACAUS"));
            WithProducts(CreateLicence("TG2BR", "The Grid 2 Brazil", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02"), licences.item("ACPBR"));
            WithProducts(CreateLicence("TG2RU", "The Grid 2 Russian", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02"), licences.item("ACRUS"));
            WithProducts(CreateLicence("TG2TR", "The Grid 2 Turkey", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02"), licences.item("ACTUR"));
            WithProducts(CreateLicence("TG2GR", "The Grid 2 Greece", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02"), licences.item("ACGRK"));
            WithProducts(CreateLicence("TG2ZH", "The Grid 2 Chinese", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02"), licences.item("ACMAN"));
            WithProducts(CreateLicence("TG2CA", "The Grid 2 Canadian", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02"), licences.item("ACCAN"));

            // The "(Acapela)" licences repeat the regional pattern for Finnish, Italian,
            // Norwegian, Portuguese and Swedish, using the Acapela licences of those languages.
            WithProducts(CreateLicence("G2FIA", "The Grid 2 Finland (Acapela)", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02"), licences.item("ACFIN"));
            WithProducts(CreateLicence("G2ITA", "The Grid 2 Italy (Acapela)", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02"), licences.item("ACITA"));
            WithProducts(CreateLicence("G2NOA", "The Grid 2 Norway (Acapela)", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02"), licences.item("ACNOR"));
            WithProducts(CreateLicence("G2PTA", "The Grid 2 Portugal (Acapela)", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02"), licences.item("ACPOR"));
            WithProducts(CreateLicence("G2SEA", "The Grid 2 Sweden (Acapela)", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02"), licences.item("ACSWE"));

            // The child-voice bundles copy ACCUK and ACCUS, which the child block above created.
            WithProducts(CreateLicence("G2UKC", "The Grid 2 UK (child voices)", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02"), licences.item("ACCUK"));
            WithProducts(CreateLicence("G2USC", "The Grid 2 US (child voices)", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02"), licences.item("ACCUS"));
            // G2FIN, G2HEN and G2GRN name their Vocalizer voices directly instead of copying
            // NVFIF, NVHEI or NVGRG. They hold the same voices as those licences without being
            // tied to them.
            CreateLicence("G2FIN", "The Grid 2 Finland", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02", "Vocalizer_Satu", "Vocalizer_Onni");
            CreateLicence("G2HEN", "The Grid 2 Hebrew", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02", "DBNOM", "DBNOA", "DBFAD", "DBMUN", "Vocalizer_Carmit");
            CreateLicence("G2GRN", "The Grid 2 Greek", licences, products, "GRID2", "WIDGT", "SSTIX", "G2X02", "Vocalizer_Nikos", "Vocalizer_Melina");

            // TG2FI to TG2SE carry only GRID2 from the core set, plus the matching Acapela voices.
            // The G2..A licences above also carry WIDGT, SSTIX and G2X02.
            WithProducts(CreateLicence("TG2FI", "The Grid 2 Finland", licences, products, "GRID2"), licences.item("ACFIN"));
            WithProducts(CreateLicence("TG2IT", "The Grid 2 Italy", licences, products, "GRID2"), licences.item("ACITA"));
            WithProducts(CreateLicence("TG2NO", "The Grid 2 Norway", licences, products, "GRID2"), licences.item("ACNOR"));
            WithProducts(CreateLicence("TG2PT", "The Grid 2 Portugal", licences, products, "GRID2"), licences.item("ACPOR"));
            WithProducts(CreateLicence("TG2SE", "The Grid 2 Sweden", licences, products, "GRID2"), licences.item("ACSWE"));

            // TG2WW holds GRID2 alone and copies no voice licence.
            CreateLicence("TG2WW", "The Grid 2 Worldwide", licences, products, "GRID2");

            // Reader and Writer stuff.
            WithProducts(CreateLicence("REWRI", "Arabic Reader & Writer", licences, products, "WRITX", "READX"), licences.item("ACAR1"));
            WithProducts(CreateLicence("MREAD", "Arabic Reader", licences, products, "READX"), licences.item("ACAR1"));
            WithProducts(CreateLicence("MWRIT", "Arabic Writer", licences, products, "WRITX"), licences.item("ACAR1"));
            // LKLX2 and LKLRT name their products directly and copy no voice licence.
            CreateLicence("LKLX2", "Look to Learn with Scenes and Sounds", licences, products, "LKLRN", "LKLSS");
            CreateLicence("LKLRT", "Look to Learn", licences, products, "LKLRN");
            // PKPRM names no products of its own, so params receives an empty array and nothing is
            // linked until PAKOR's products are copied in. PAKOR is not created in this method.
            WithProducts(CreateLicence("PKPRM", "Look Lab Promotional", licences, products), licences.item("PAKOR"));

            // Grid for iPad
            CreateLicence("GIPAD", "Grid for iPad", licences, products, "GRID3", "WIDGT", "SSTIX", "MJPCS", "SNAPS", "INTER");
            // GIPOD is GIPAD plus VENPD. GSIPD and GIPRM list the same six tags as GIPAD.
            CreateLicence("GIPOD", "Grid for iPad with PODD", licences, products, "GRID3", "WIDGT", "SSTIX", "MJPCS", "SNAPS", "INTER", "VENPD");
            CreateLicence("GSIPD", "Grid for Schools on iPad", licences, products, "GRID3", "WIDGT", "SSTIX", "MJPCS", "SNAPS", "INTER");
            CreateLicence("GIPRM", "Grid for iPad PROMO", licences, products, "GRID3", "WIDGT", "SSTIX", "MJPCS", "SNAPS", "INTER");

            // Grid 3
            WithProducts(CreateLicence("GENMC", "Grid 3 for Speech Generating Devices", licences, products, "VG3MC", "WIDGT", "SSTIX", "MJPCS", "SNAPS", "INTER", "VENWP"),
                products.Items().Cast<Product>().Where(p => p.WithGrid3));
            // GENGB takes seven named products and then every product whose WithGrid3 is true,
            // found by scanning the whole products collection. The Where is lazy, but WithProducts
            // enumerates it at once, so the set is fixed at this point. GENMC above gets the same
            // products, with VG3MC in place of GRID3.
            WithProducts(CreateLicence("GENGB", "Grid 3 British English", licences, products, "GRID3", "WIDGT", "SSTIX", "MJPCS", "SNAPS", "INTER", "VENWP"),
                products.Items().Cast<Product>().Where(p => p.WithGrid3));
            // GENCB matches GENMC apart from VG3CB in place of VG3MC. Both share a long name and
            // are told apart by tag.
            WithProducts(CreateLicence("GENCB", "Grid 3 for Speech Generating Devices", licences, products, "VG3CB", "WIDGT", "SSTIX", "MJPCS", "SNAPS", "INTER", "VENWP"),
                products.Items().Cast<Product>().Where(p => p.WithGrid3));

            // Each Grid 3 language licence below starts empty and then receives a copy of GENGB's
            // whole product set, so it differs from GENGB only in tag and long name. These lines
            // must stay after the GENGB line so that the copies include the WithGrid3 products.
            WithProducts(CreateLicence("GENUS", "Grid 3 US English", licences, products), licences.item("GENGB"));
            WithProducts(CreateLicence("GENCA", "Grid 3 Canadian English/French", licences, products), licences.item("GENGB"));
            WithProducts(CreateLicence("GENAU", "Grid 3 Australian English", licences, products), licences.item("GENGB"));
            WithProducts(CreateLicence("GENZA", "Grid 3 South African English", licences, products), licences.item("GENGB"));
            // GHEIL links the four DB products first and then copies GENGB, so it is the only
            // language licence here with products beyond GENGB's.
            WithProducts(CreateLicence("GHEIL", "Grid 3 Hebrew", licences, products, "DBNOM", "DBNOA", "DBFAD", "DBMUN"), licences.item("GENGB"));
            WithProducts(CreateLicence("GSVSE", "Grid 3 Swedish", licences, products), licences.item("GENGB"));
            WithProducts(CreateLicence("GITIT", "Grid 3 Italian", licences, products), licences.item("GENGB"));
            WithProducts(CreateLicence("GESES", "Grid 3 Spanish", licences, products), licences.item("GENGB"));
            WithProducts(CreateLicence("GCSCZ", "Grid 3 Czech", licences, products), licences.item("GENGB"));

            WithProducts(CreateLicence("GENNZ", "Grid 3 New Zealand English", licences, products), licences.item("GENGB"));

            WithProducts(CreateLicence("GPTPT", "Grid 3 Portuguese", licences, products), licences.item("GENGB"));
            // GPTP2 has the same long name and content as GPTPT, as GNBN2 has with GNBNO and GFIF2
            // with GFIFI.
            WithProducts(CreateLicence("GPTP2", "Grid 3 Portuguese", licences, products), licences.item("GENGB"));

            WithProducts(CreateLicence("GPTBR", "Grid 3 Portuguese (Brazil)", licences, products), licences.item("GENGB"));
            WithProducts(CreateLicence("GNBNO", "Grid 3 Norwegian", licences, products), licences.item("GENGB"));
            WithProducts(CreateLicence("GNBN2", "Grid 3 Norwegian", licences, products), licences.item("GENGB"));
            WithProducts(CreateLicence("GNLBE", "Grid 3 Belgian Dutch", licences, products), licences.item("GENGB"));
            WithProducts(CreateLicence("GDEDE", "Grid 3 German", licences, products), licences.item("GENGB"));
            WithProducts(CreateLicence("GAFZA", "Grid 3 Afrikaans", licences, products), licences.item("GENGB"));

            WithProducts(CreateLicence("GNLNL", "Grid 3 Netherlands Dutch", licences, products), licences.item("GENGB"));
            WithProducts(CreateLicence("GFRFR", "Grid 3 French", licences, products), licences.item("GENGB"));
            WithProducts(CreateLicence("GPLPL", "Grid 3 Polish", licences, products), licences.item("GENGB"));
            WithProducts(CreateLicence("GDADK", "Grid 3 Danish", licences, products), licences.item("GENGB"));
            WithProducts(CreateLicence("GSKSK", "Grid 3 Slovakian", licences, products), licences.item("GENGB"));
            WithProducts(CreateLicence("GFIFI", "Grid 3 Finnish", licences, products), licences.item("GENGB"));
            WithProducts(CreateLicence("GFIF2", "Grid 3 Finnish", licences, products), licences.item("GENGB"));
            WithProducts(CreateLicence("GARSA", "Grid 3 Arabic", licences, products), licences.item("GENGB"));
            WithProducts(CreateLicence("GHRHR", "Grid 3 Croatian", licences, products), licences.item("GENGB"));
            WithProducts(CreateLicence("GELGR", "Grid 3 Greek", licences, products), licences.item("GENGB"));
            WithProducts(CreateLicence("GCAES", "Grid 3 Catalan", licences, products), licences.item("GENGB"));
            // G3OEM, G3PAD and GPRMO are copies of GENGB like the language licences above.
            WithProducts(CreateLicence("G3OEM", "Grid 3 OEM", licences, products), licences.item("GENGB"));
            WithProducts(CreateLicence("G3PAD", "Grid 3 Lorladex", licences, products), licences.item("GENGB"));
            WithProducts(CreateLicence("GPRMO", "Grid 3 Promotional", licences, products), licences.item("GENGB"));
            // G3PAB stands apart from the other Grid 3 licences. It takes G3PRT and four shared
            // extras, with no copy from GENGB and no WithGrid3 scan, so it holds neither SNAPS nor
            // VENWP.
            CreateLicence("G3PAB", "Grid 3 - Print (Cyvevex)", licences, products, "G3PRT", "WIDGT", "SSTIX", "MJPCS", "INTER");
        }
    }
}
