/*
 * Builds the fixed catalogue of licensable items as Product objects, and adds entries for grid
 * sets it finds on disk to a caller's Products collection. CreateProducts is a lazy iterator: each
 * time it is enumerated it creates a new Product for every hard-coded tag, in the order written,
 * and logs once when enumeration starts. AddUnknownGridSets scans the Licence Manager folder for
 * V-tagged .ini files and adds a generic entry for each tag the collection does not already hold.
 * For a named V-tag entry from the catalogue to be kept instead of a generic one, that entry must
 * already be in the collection when the scan runs. The two methods share no state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SyreVan;

namespace ObveTia
{
    /// <summary>
    /// Holds no mutable state. The only field is a compile-time constant, and neither method reads
    /// anything the other writes. Every Product it hands out is newly constructed, so callers own
    /// the objects they receive and can change them without affecting later calls. The class is
    /// static, so neither method needs an instance or any setup first.
    /// </summary>
    internal static class ProductFactory
    {
        /// <summary>
        /// Used only as the tag of the first entry CreateProducts yields. Because it is a private
        /// const, its value is fixed at compile time and copied into that one use. Changing it
        /// changes that entry's tag and nothing else in this class. It has the same five-character
        /// length as the hard-coded tags below.
        /// </summary>
        private const string NOT_A_TAG = "X1X5X";

        /// <summary>
        /// Returns a lazy sequence, not a built list. The compiler turns this body into an
        /// iterator, so no constructor below runs until a caller starts enumerating. Each new
        /// enumeration reruns the body from the top and creates a fresh set of Product objects.
        /// Items come out in exactly the order written here, so a caller that takes the first
        /// element gets the NOT_A_TAG entry. Nothing here checks tags for uniqueness; a caller that
        /// stores the products by tag gets whatever its own collection does with a repeated key.
        /// </summary>
        public static IEnumerable<Product> CreateProducts()
        {
            // This call sits inside the iterator body, so the message is written on the first
            // MoveNext of an enumeration, not when CreateProducts is called. A caller that obtains
            // the sequence but never enumerates it logs nothing, and one that enumerates it twice
            // logs twice. Logger.Instance is read at that moment, so it must be usable by the time
            // enumeration begins.
            Logger.Instance.Info("Creating products...");
            // Uses the six-argument form with null in the third, fifth and sixth positions, where
            // every other tag-first entry passes a number as its third argument. The third
            // parameter of that constructor must therefore accept null. Its second argument, 999,
            // is the largest in the list. Because this is the first yield, a caller that stops
            // after one element gets this item.
            yield return new Product(NOT_A_TAG, 999, null, "m273abvd_NOT_INSTALLED", null, null);

            // Points at an .ini file in the Licence Manager folder, the folder AddUnknownGridSets
            // scans. The tag begins with V, so a file named Product VG3MC.ini matches that
            // method's search pattern. If this entry is already in the Products collection when
            // the scan runs, Exists finds the tag and no generic Grid Set entry is created for it.
            // Most entries in this method use the five-argument form seen here: tag, two integers,
            // display name and one path.
            yield return new Product("VG3MC", 0, 0, "Grid 3 for Speech Generating Devices", @"[common_documents]SyreVan\Licence Manager\Product VG3MC.ini");

            // Has the same display name as VG3MC above, so only the tag tells the two apart. Any
            // lookup or deduplication should key on the tag, not the name. It follows the same
            // path scheme, with the tag inside the .ini file name. AddUnknownGridSets rebuilds
            // that same layout for tags it discovers.
            yield return new Product("VG3CB", 0, 0, "Grid 3 for Speech Generating Devices", @"[common_documents]SyreVan\Licence Manager\Product VG3CB.ini");

            // Its .ini file is in the scanned Licence Manager folder, but its tag starts with G.
            // The scan's file pattern requires the letter V straight after the word Product, so
            // this entry never gets a generic fallback from AddUnknownGridSets. It is registered
            // only through this list.
            yield return new Product("G3PRT", 0, 0, "Grid 3 - Print", @"[common_documents]SyreVan\Licence Manager\Product G3PRT.ini");

            // First entry with a [programfiles] prefix. The bracketed prefixes in this list are
            // stored unexpanded; AddUnknownGridSets expands the same style of prefix through
            // PathExpander.Expand only when it needs a real directory. This exact path string
            // reappears as the second path of the VENWP entry near the end, so a change to this
            // location has to be made in both places.
            yield return new Product("GRID3", 0, 60, "Grid 3", @"[programfiles]Lorladex\Grid 3\Grid 3.exe");

            // Original Grid requires The Grid 2 to be installed to work
            yield return new Product("GRID2", 109, 60, "The Grid 2", @"[sensorydir]The Grid 2\The Grid 2.exe");

            // Original Grid requires LaunchGRID to be installed to work
            yield return new Product("GRID1", 101, 60, "The Grid", @"[sensorydir]The Grid\TheGrid.exe");
            
            // Points into the same folder as the GRID2 executable above, not a folder of its own,
            // so both entries resolve under one directory tree. Unlike GRID2, its second argument
            // is 0, and it shares GRID2's third argument of 60.
            yield return new Product("GKEYS", 0, 60, "Grid Keys", @"[sensorydir]The Grid 2\Grid Keys.exe");

            // The third argument 60 is the value most entries in this list use. The other values
            // that occur are 0, 7, 10, 14 and 30. AddUnknownGridSets also passes 60 for every
            // entry it creates, so a discovered grid set gets the same value as most named ones.
            yield return new Product("GMKR1", 0, 60, "GridMaker", @"[sensorydir]Gridmaker\Gridmaker.exe");

            // This entry and LKLSS below give the same executable path, so the path alone cannot
            // tell them apart; only the tag and display name differ. Both pass 0 for both
            // integers, so nothing else separates them either.
            yield return new Product("LKLRN", 0, 0, "Look to Learn", @"[sensorydir]Look to Learn\LookToLearn.exe");

            // Second of the two tags that point at one executable. Its display name starts with
            // LKLRN's name and adds a suffix, which keeps the two distinguishable in any list that
            // shows names.
            yield return new Product("LKLSS", 0, 0, "Look to Learn: Scenes and Sounds", @"[sensorydir]Look to Learn\LookToLearn.exe");

            // Uses the [programfiles] prefix like GRID3, not the [sensorydir] prefix most
            // executables in this section use. Once expanded, the two groups resolve against
            // different roots.
            yield return new Product("LKRED", 0, 0, "Look to Read", @"[programfiles]Lorladex\Look to Read\Look To Read.exe");

            // The only entry whose third argument is 14. In every other respect it has the same
            // shape as LKRED above: tag, 0, a number, display name and one [programfiles]
            // executable path.
            yield return new Product("PAKOR", 0, 14, "Look Lab", @"[programfiles]Lorladex\Look Lab\Look Lab.exe");

            // Has 30 as its third argument, a value it shares with the activity group further down
            // and with VITPC near the end.
            yield return new Product("DWCK2", 0, 30, "Dwell Clicker 2", @"[sensorydir]Dwell Clicker 2\DwellClicker2.exe");

            // READX and WRITX keep their executables in a bin subfolder. READX's file name is the
            // same as READR's below, and the two paths differ only by folder. The full path
            // therefore has to be kept as written; the file name alone would not separate them.
            yield return new Product("READX", 0, 60, "Arabic Reader", @"[sensorydir]Arabic Reader\bin\Reader.exe");
            // Paired with READX: it has the same integers and the same bin subfolder layout, and
            // differs only in its folder and executable name.
            yield return new Product("WRITX", 0, 60, "Arabic Writer", @"[sensorydir]Arabic Writer\bin\Writer.exe");

            // Passes 0 for both integers, like several entries above and the two entries without a
            // path further down.
            yield return new Product("CURSR", 0, 0, "Sensory Cursor", @"[sensorydir]Sensory Cursor\Sensory Cursor.exe");

            // 'Original' SyreVan activities
            // Require LaunchGRID (which wraps Grid 1) to be installed
            yield return new Product("WWALL", 102, 30, "WordWall", @"[sensorydir]WordWall\WordWall.exe");
            // Together with WWALL just above, this line and the four after it take second
            // arguments 102 to 107 in order. WBAG3 below takes 108, and GRID1 and GRID2 above hold
            // 101 and 109. Apart from the first entry, these nine are the only ones in the whole
            // list with a non-zero second argument. All seven in the 102 to 108 run pass 30 as the
            // third.
            yield return new Product("WBAG1", 103, 30, "WindBag", @"[sensorydir]WindBag\WindBag.exe");
            yield return new Product("PTYPE", 104, 30, "ProtoType", @"[sensorydir]ProtoType\ProtoType.exe");
            yield return new Product("ALLWR", 105, 30, "AllWrite", @"[sensorydir]AllWrite\AllWrite.exe");
            yield return new Product("READR", 106, 30, "Reader", @"[sensorydir]Reader\Reader.exe");
            yield return new Product("SWGME", 107, 30, "Switch Friendly Games", @"[sensorydir]Switch Friendly Games\SwitchGames.exe");
            
            // Newer SyreVan activity requires The Grid 2 to be installed
            yield return new Product("WBAG3", 108, 30, "WindBag 3", @"[sensorydir]WindBag 3\WindBag3.exe");

            // Uses the four-argument form: tag, two integers and display name, with no path.
            // Nothing in this list gives a file location for this product. GDEVL below is the only
            // other entry with this shape.
            yield return new Product("LUMIN", 0, 0, "Lumin-i");

            yield return new Product("GDEVL", 0, 0, "Grid Developer Licence");

            // Symbols
            yield return new Product("WIDGT", 0, 60, "Widgit Literacy Symbols", @"[sensorydir]The Grid 2\Resources\Symbols\Widgit Rebus Colour.dat", @"[programfiles]Lorladex\Grid 3\Resources\Symbols\WIDGIT.symbols");
            
            // Symbol entries like this one pass two paths, the first under [sensorydir] and the
            // second under [programfiles]. Here the first path ends in a backslash and names a
            // folder, not a file. Inside a verbatim @ string the trailing backslash is an ordinary
            // character and does not escape the closing quote. The # in the second file name is
            // part of the literal text.
            yield return new Product("MJPCS", 0, 60, "Mayer Johnson PCS Symbols", @"[sensorydir]The Grid 2\Resources\Symbols\", @"[programfiles]Lorladex\Grid 3\Resources\Symbols\MJPCS#.symbols");

            // The two paths here name different files, a .dat file and a .symbols file in separate
            // roots. Nothing in this list links them beyond their being arguments to the same
            // constructor call, so both have to be kept in step by hand if either location
            // changes.
            yield return new Product("BLISS", 0, 60, "Bliss Symbols", @"[sensorydir]The Grid 2\Resources\Symbols\Bliss.dat", @"[programfiles]Lorladex\Grid 3\Resources\Symbols\BLISSX.symbols");
            
            // Like MJPCS above and CGNIT below, the second file name contains a # character. It is
            // part of the literal string and nothing here substitutes anything for it.
            yield return new Product("SSTIX", 0, 60, "SymbolStix", @"[sensorydir]The Grid 2\Resources\Symbols\SymbolStix.dat", @"[programfiles]Lorladex\Grid 3\Resources\Symbols\SSTIX#.symbols");
            
            // The first path is under an Extra Resources folder, not the Resources folder the
            // earlier symbol entries use. MKTON, BETAS and METAS below follow the same layout.
            yield return new Product("SNAPS", 0, 60, "Snaps Photo Library", @"[sensorydir]The Grid 2\Extra Resources\Snaps\Snaps.dat", @"[programfiles]Lorladex\Grid 3\Resources\Symbols\SSNAPS.symbols");
            
            // Unlike its neighbours, it passes a single path, so it uses the five-argument form
            // rather than the six-argument two-path form.
            yield return new Product("MKTON", 0, 60, "Makaton Symbols and Signs", @"[sensorydir]The Grid 2\Extra Resources\Makaton\Makaton Signs.dat");

            // Has two paths like most symbol entries, with the first under Extra Resources, as
            // with SNAPS.
            yield return new Product("BETAS", 0, 60, "Beta Symbols", @"[sensorydir]The Grid 2\Extra Resources\Beta Symbols\Beta Symbols.dat", @"[programfiles]Lorladex\Grid 3\Resources\Symbols\BETASY.symbols");
            
            // Same two-path layout as BETAS: an Extra Resources .dat file first and a
            // [programfiles] .symbols file second.
            yield return new Product("METAS", 0, 60, "Metacom Symbols", @"[sensorydir]The Grid 2\Extra Resources\Metacom Symbols\Metacom Symbols.dat", @"[programfiles]Lorladex\Grid 3\Resources\Symbols\METACM.symbols");

            // Has only a [programfiles] .symbols path and no [sensorydir] counterpart, so it uses
            // the single-path form.
            yield return new Product("INTER", 0, 60, "Grid 3 Interactive Learning", @"[programfiles]Lorladex\Grid 3\Resources\Symbols\interl.symbols");
            
            // Like INTER, it has one [programfiles] path only, and its file name contains # like
            // MJPCS and SSTIX.
            yield return new Product("CGNIT", 0, 60, "Tegnbank Symbols", @"[programfiles]Lorladex\Grid 3\Resources\Symbols\CGNIT#.symbols");

            // Activities requiring production team source code
            yield return new Product("G2X01", 0, 60, "Cash Till for The Grid 2", @"[sensorydir]CashTill\CashTill.exe");
            
            // Its executable is in a bin subfolder, unlike G2X01 just above. Both use 0 and 60 as
            // their integers.
            yield return new Product("G2X02", 0, 60, "Calendar for The Grid 2", @"[sensorydir]Calendar\bin\Calendar.exe");

            // Acapela 9 Voices for the Grid 
            yield return new Product(true, "ACA9_Alice22k_HQ", "ASALI", "Alice (French)", @"[sensorydir]Common\Speech\Acapela9\engines\French\Alice22k_HQ\alice_22k_ns.qvcu");
            // Voice entries use a different overload. It begins with a bool, followed by a longer
            // identifier, a five-letter tag, a display name and a path, and takes no integers.
            // Every tag in this block starts with AS. The bool is true for this whole block and
            // false for the block that follows it.
            yield return new Product(true, "ACA9_Alyona22k_HQ", "ASALY", "Alyona (Russian)", @"[sensorydir]Common\Speech\Acapela9\engines\Russian\Alyona22k_HQ\alyona_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Anais22k_HQ", "ASANA", "Anais (French)", @"[sensorydir]Common\Speech\Acapela9\engines\French\Anais22k_HQ\anais_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Andreas22k_HQ", "ASAND", "Andreas (German)", @"[sensorydir]Common\Speech\Acapela9\engines\German\Andreas22k_HQ\andreas_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Ania22k_HQ", "ASANI", "Ania (Polish)", @"[sensorydir]Common\Speech\Acapela9\engines\Polish\Ania22k_HQ\ania_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Antoine22k_HQ", "ASANT", "Antoine (French)", @"[sensorydir]Common\Speech\Acapela9\engines\French\Antoine22k_HQ\antoine_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Antonio22k_HQ", "ASANO", "Antonio (Spanish)", @"[sensorydir]Common\Speech\Acapela9\engines\Spanish\Antonio22k_HQ\antonio_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Bente22k_HQ", "ASBEN", "Bente (Norwegian)", @"[sensorydir]Common\Speech\Acapela9\engines\Norwegian\Bente22k_HQ\bente_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Bruno22k_HQ", "ASBRU", "Bruno (French)", @"[sensorydir]Common\Speech\Acapela9\engines\French\Bruno22k_HQ\bruno_22k_ns.qvcu");
            // Identifiers ending in plain 22k, such as this one, point at a .vol file. Identifiers
            // ending in _HQ point at .qvcu files. This holds for every entry in the block. Anyone
            // adding a voice here has to pick the extension that matches the identifier's form.
            yield return new Product(true, "ACA9_Caroline22k", "ASCAR", "Caroline (French)", @"[sensorydir]Common\Speech\Acapela9\engines\French\Caroline22k\caroline_22k.vol");
            yield return new Product(true, "ACA9_Celia22k_HQ", "ASCEL", "Celia (Portuguese)", @"[sensorydir]Common\Speech\Acapela9\engines\Portuguese\Celia22k_HQ\celia_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Ceren22k", "ASCER", "Ceren (Turkish)", @"[sensorydir]Common\Speech\Acapela9\engines\Turkish\Ceren22k\Ceren_22k.vol");
            yield return new Product(true, "ACA9_Chiara22k_HQ", "ASCHI", "Chiara (Italian)", @"[sensorydir]Common\Speech\Acapela9\engines\Italian\Chiara22k_HQ\chiara_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Claire22k_HQ", "ASCLA", "Claire (French)", @"[sensorydir]Common\Speech\Acapela9\engines\French\Claire22k_HQ\claire_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Claudia22k_HQ", "ASCLU", "Claudia (German)", @"[sensorydir]Common\Speech\Acapela9\engines\German\Claudia22k_HQ\claudia_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Daan22k_HQ", "ASDAA", "Daan (Dutch (Netherlands))", @"[sensorydir]Common\Speech\Acapela9\engines\Dutch\Daan22k_HQ\daan_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Deepa22k_HQ", "ASDIM", "Deepa (English (Indian))", @"[sensorydir]Common\Speech\Acapela9\engines\IndianEnglish\Deepa22k_HQ\deepa_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Dimitris22k_HQ", "ASDIS", "Dimitris (Greek)", @"[sensorydir]Common\Speech\Acapela9\engines\Greek\Dimitris22k_HQ\dimitris_22k_ns.qvcu");
            // Another plain-22k identifier paired with a .vol file, as described above; its folder
            // name drops the _HQ suffix accordingly.
            yield return new Product(true, "ACA9_Elia22k", "ASELA", "Elia (Portuguese)", @"[sensorydir]Common\Speech\Acapela9\engines\Portuguese\Elia22k\elia_22k.vol");
            yield return new Product(true, "ACA9_Elin22k_HQ", "ASELI", "Elin (Swedish)", @"[sensorydir]Common\Speech\Acapela9\engines\Swedish\Elin22k_HQ\elin_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Eliska22k_HQ", "ASELS", "Eliska (Czech)", @"[sensorydir]Common\Speech\Acapela9\engines\Czech\Eliska22k_HQ\eliska_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Els22k", "ASBEL", "Els (Belgian Dutch)", @"[sensorydir]Common\Speech\Acapela9\engines\BelgianDutch\Els22k\els_22k.vol");
            yield return new Product(true, "ACA9_Emil22k_HQ", "ASEMI", "Emil (Swedish)", @"[sensorydir]Common\Speech\Acapela9\engines\Swedish\Emil22k_HQ\emil_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Emma22k_HQ", "ASEMA", "Emma (Swedish)", @"[sensorydir]Common\Speech\Acapela9\engines\Swedish\Emma22k_HQ\emma_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Erik22k_HQ", "ASERI", "Erik (Swedish)", @"[sensorydir]Common\Speech\Acapela9\engines\Swedish\Erik22k_HQ\erik_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Ester22k", "ASEST", "Ester (Portuguese)", @"[sensorydir]Common\Speech\Acapela9\engines\Portuguese\Ester22k\ester_22k.vol");
            yield return new Product(true, "ACA9_Fabiana22k_HQ", "ASFAB", "Fabiana (Italian)", @"[sensorydir]Common\Speech\Acapela9\engines\Italian\Fabiana22k_HQ\fabiana_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Femke22k_HQ", "ASFEM", "Femke (Dutch (Netherlands))", @"[sensorydir]Common\Speech\Acapela9\engines\Dutch\Femke22k_HQ\femke_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Graham22k_HQ", "ASGRA", "Graham (UK English)", @"[sensorydir]Common\Speech\Acapela9\engines\British\Graham22k_HQ\graham_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Heather22k_HQ", "ASHEA", "Heather (US English)", @"[sensorydir]Common\Speech\Acapela9\engines\USEnglish\Heather22k_HQ\Heather_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Hilde22k", "ASHIL", "Hilde (Dutch (Netherlands))", @"[sensorydir]Common\Speech\Acapela9\engines\Dutch\Hilde22k\hilde_22k.vol");
            yield return new Product(true, "ACA9_Ines22k_HQ", "ASINE", "Ines (Spanish)", @"[sensorydir]Common\Speech\Acapela9\engines\Spanish\Ines22k_HQ\ines_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Ipek22k_HQ", "ASIPE", "Ipek (Turkish)", @"[sensorydir]Common\Speech\Acapela9\engines\Turkish\Ipek22k_HQ\ipek_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Jan22k", "ASJAN", "Jan (Dutch (Netherlands))", @"[sensorydir]Common\Speech\Acapela9\engines\Dutch\Jan22k\jan_22k.vol");
            yield return new Product(true, "ACA9_Jasmijn22k_HQ", "ASJAS", "Jasmijn (Dutch (Netherlands))", @"[sensorydir]Common\Speech\Acapela9\engines\Dutch\Jasmijn22k_HQ\jasmijn_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Javier22k", "ASJAV", "Javier (Spanish)", @"[sensorydir]Common\Speech\Acapela9\engines\Spanish\Javier22k\Javier_22k.vol");
            yield return new Product(true, "ACA9_Jeroen22k_HQ", "ASJER", "Jeroen (Belgian Dutch)", @"[sensorydir]Common\Speech\Acapela9\engines\BelgianDutch\Jeroen22k_HQ\jeroen_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Julia22k_HQ", "ASJUL", "Julia (German)", @"[sensorydir]Common\Speech\Acapela9\engines\German\Julia22k_HQ\julia_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Julie22k_HQ", "ASJUE", "Julie (French)", @"[sensorydir]Common\Speech\Acapela9\engines\French\Julie22k_HQ\julie_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Kal22k_HQ", "ASKAL", "Kal (Gothenberg Swedish)", @"[sensorydir]Common\Speech\Acapela9\engines\GothenburgSwedish\Kal22k_HQ\kal_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Kari22k_HQ", "ASKAR", "Kari (Norwegian)", @"[sensorydir]Common\Speech\Acapela9\engines\Norwegian\Kari22k_HQ\kari_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Klaus22k_HQ", "ASKLA", "Klaus (German)", @"[sensorydir]Common\Speech\Acapela9\engines\German\Klaus22k_HQ\klaus_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Laia22k_HQ", "ASLAI", "Laia (Catalan)", @"[sensorydir]Common\Speech\Acapela9\engines\Catalan\Laia22k_HQ\laia_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Laura22k_HQ", "ASLAU", "Laura (US English)", @"[sensorydir]Common\Speech\Acapela9\engines\USEnglish\Laura22k_HQ\laura_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Leila22k_HQ", "ASLEI", "Leila (Arabic)", @"[sensorydir]Common\Speech\Acapela9\engines\Arabic\Leila22k_HQ\leila_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Lisa22k_HQ", "ASLIS", "Lisa (AU English)", @"[sensorydir]Common\Speech\Acapela9\engines\AustralianEnglish\Lisa22k_HQ\lisa_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Louise22k_HQ", "ASLOU", "Louise (French (Canadian))", @"[sensorydir]Common\Speech\Acapela9\engines\CanadianFrench\Louise22k_HQ\louise_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Lucy22k_HQ", "ASLUC", "Lucy (UK English)", @"[sensorydir]Common\Speech\Acapela9\engines\British\Lucy22k_HQ\lucy_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Lulu22k_HQ", "ASLUL", "Lulu (Mandarin Chinese)", @"[sensorydir]Common\Speech\Acapela9\engines\MandarinChinese\Lulu22k_HQ\Lulu_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Manon22k_HQ", "ASMAN", "Manon (French)", @"[sensorydir]Common\Speech\Acapela9\engines\French\Manon22k_HQ\manon_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Marcia22k_HQ", "ASMAA", "Marcia (Portuguese (Brazilian))", @"[sensorydir]Common\Speech\Acapela9\engines\Brazilian\Marcia22k_HQ\marcia_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Margaux22k_HQ", "ASMGX", "Margaux (French)", @"[sensorydir]Common\Speech\Acapela9\engines\French\Margaux22k_HQ\margaux_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Maria22k_HQ", "ASMAR", "Maria (Spanish)", @"[sensorydir]Common\Speech\Acapela9\engines\Spanish\Maria22k_HQ\maria_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Max22k_HQ", "ASMAX", "Max (Dutch (Netherlands))", @"[sensorydir]Common\Speech\Acapela9\engines\Dutch\Max22k_HQ\max_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Mehdi22k_HQ", "ASMEH", "Mehdi (Arabic)", @"[sensorydir]Common\Speech\Acapela9\engines\Arabic\Mehdi22k_HQ\mehdi_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Mette22k_HQ", "ASMET", "Mette (Danish)", @"[sensorydir]Common\Speech\Acapela9\engines\Danish\Mette22k_HQ\mette_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Mia22k_HQ", "ASMIA", "Mia (Scanian)", @"[sensorydir]Common\Speech\Acapela9\engines\Scanian\Mia22k_HQ\mia_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Micah22k_HQ", "ASMIC", "Micah (US English)", @"[sensorydir]Common\Speech\Acapela9\engines\USEnglish\Micah22k_HQ\Micah_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Minji22k_HQ", "ASMIN", "Minji (Korean)", @"[sensorydir]Common\Speech\Acapela9\engines\Korean\Minji22k_HQ\minji_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Monika22k_HQ", "ASMON", "Monika (Polish)", @"[sensorydir]Common\Speech\Acapela9\engines\Polish\Monika22k_HQ\monika_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Nizar22k_HQ", "ASNIZ", "Nizar (Bilingual Arabic and UK English)", @"[sensorydir]Common\Speech\Acapela9\engines\Arabic\Nizar22k_HQ\nizar_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Olav22k_HQ", "ASOLA", "Olav (Norwegian)", @"[sensorydir]Common\Speech\Acapela9\engines\Norwegian\Olav22k_HQ\olav_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Paola22k", "ASPAO", "Paola (Portuguese (Brazilian))", @"[sensorydir]Common\Speech\Acapela9\engines\Brazilian\Paola22k\paola_22k.vol");
            yield return new Product(true, "ACA9_Peter22k_HQ", "ASPET", "Peter (UK English)", @"[sensorydir]Common\Speech\Acapela9\engines\British\Peter22k_HQ\peter_22k_ns.qvcu");
            yield return new Product(true, "ACA9_QueenElizabeth22k_HQ", "ASLIZ", "Queen Elizabeth II (UK English)", @"[sensorydir]Common\Speech\Acapela9\engines\British\QueenElizabeth22k_HQ\queenElizabeth_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Rachel22k_HQ", "ASRAC", "Rachel (UK English)", @"[sensorydir]Common\Speech\Acapela9\engines\British\Rachel22k_HQ\rachel_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Rasmus22k_HQ", "ASRAS", "Rasmus (Danish)", @"[sensorydir]Common\Speech\Acapela9\engines\Danish\Rasmus22k_HQ\rasmus_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Rhona22k_HQ", "ASRHO", "Rhona (Scottish English)", @"[sensorydir]Common\Speech\Acapela9\engines\ScottishEnglish\Rhona22k_HQ\rhona_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Rosa22k_HQ", "ASROS", "Rosa (US Spanish)", @"[sensorydir]Common\Speech\Acapela9\engines\USSpanish\Rosa22k_HQ\rosa_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Ryan22k_HQ", "ASRYA", "Ryan (US English)", @"[sensorydir]Common\Speech\Acapela9\engines\USEnglish\Ryan22k_HQ\ryan_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Rodrigo22k_HQ", "ASRYO", "Rodrigo (US Spanish)", @"[sensorydir]Common\Speech\Acapela9\engines\USSpanish\Rodrigo22k_HQ\rodrigo_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Sabrine22k", "ASSAB", "Sabrine (Czech)", @"[sensorydir]Common\Speech\Acapela9\engines\Czech\Sabrine22k\sabrine_22k.vol");
            // The engine folder here is named with the speaker's name alone, without the 22k_HQ
            // suffix the identifier carries. Paths in this block cannot be derived from
            // identifiers, so each one is spelled out in full.
            yield return new Product(true, "ACA9_Sakura22k_HQ", "ASSAK", "Sakura (Japanese)", @"[sensorydir]Common\Speech\Acapela9\engines\Japanese\Sakura\sakura_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Salma22k_HQ", "ASSAL", "Salma (Arabic)", @"[sensorydir]Common\Speech\Acapela9\engines\Arabic\Salma22k_HQ\salma_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Samuel22k_HQ", "ASSAM", "Samuel (Finland Swedish)", @"[sensorydir]Common\Speech\Acapela9\engines\FinlandSwedish\Samuel22k_HQ\Samuel_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Sanna22k_HQ", "ASSAN", "Sanna (Finnish)", @"[sensorydir]Common\Speech\Acapela9\engines\Finnish\Sanna22k_HQ\sanna_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Sarah22k_HQ", "ASSAR", "Sarah (German)", @"[sensorydir]Common\Speech\Acapela9\engines\German\Sarah22k_HQ\sarah_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Saul22k_HQ", "ASSAU", "Saul (US English)", @"[sensorydir]Common\Speech\Acapela9\engines\USEnglish\Saul22k_HQ\saul_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Sofie22k_HQ", "ASSOF", "Sofie (Belgian Dutch)", @"[sensorydir]Common\Speech\Acapela9\engines\BelgianDutch\Sofie22k_HQ\sofie_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Tracy22k_HQ", "ASTRA", "Tracy (US English)", @"[sensorydir]Common\Speech\Acapela9\engines\USEnglish\Tracy22k_HQ\tracy_22k_ns.qvcu");
            // The folder name here starts with a lower-case letter, while the identifier is
            // capitalised. On Windows' default case-insensitive file system the path resolves the
            // same either way.
            yield return new Product(true, "ACA9_Tyler22k_HQ", "ASTYL", "Tyler (Australian English)", @"[sensorydir]Common\Speech\Acapela9\engines\AustralianEnglish\tyler22k_HQ\tyler_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Vittorio22k_HQ", "ASVIT", "Vittorio (Italian)", @"[sensorydir]Common\Speech\Acapela9\engines\Italian\Vittorio22k_HQ\vittorio_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Will22k_HQ", "ASWIL", "Will (US English)", @"[sensorydir]Common\Speech\Acapela9\engines\USEnglish\Will22k_HQ\will_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Zoe22k_HQ", "ASZOE", "Zoe (BelgianDutch)", @"[sensorydir]Common\Speech\Acapela9\engines\BelgianDutch\Zoe22k_HQ\zoe_22k_ns.qvcu");
            // This entry and the next end in _CO and point at .alf files, a third file type
            // alongside the .qvcu and .vol files used above.
            yield return new Product(true, "ACA9_Elle22k_CO", "ASEEE", "Elle (North Sami)", @"[sensorydir]Common\Speech\Acapela9\engines\NorthSami\Elle22k_CO\elle_22k_co.alf");
            yield return new Product(true, "ACA9_Biera22k_CO", "ASBIE", "Biera (North Sami)", @"[sensorydir]Common\Speech\Acapela9\engines\NorthSami\Biera22k_CO\biera_22k_co.alf");
            yield return new Product(true, "ACA9_Hanna22k_HQ", "ASHAN", "Hanna (Faroese)", @"[sensorydir]Common\Speech\Acapela9\engines\Faroese\Hanna22k_HQ\hanna_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Hanus22k_HQ", "ASHAU", "Hanus (Faroese)", @"[sensorydir]Common\Speech\Acapela9\engines\Faroese\Hanus22k_HQ\hanus_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Darius22k_HQ", "ASDAR", "Darius (US English)", @"[sensorydir]Common\Speech\Acapela9\engines\USEnglish\Darius22k_HQ\darius_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Tamira22k_HQ", "ASTAM", "Tamira (US English)", @"[sensorydir]Common\Speech\Acapela9\engines\USEnglish\Tamira22k_HQ\tamira_22k_ns.qvcu");
            yield return new Product(true, "ACA9_Ida22k_HQ", "ASIDA", "Ida (Norwegian)", @"[sensorydir]Common\Speech\Acapela9\engines\Norwegian\Ida22k_HQ\ida_22k_ns.qvcu");

            // These are voices not in the default voices install for Acapela 9
            yield return new Product(false, "ACA9_Elias22k_HQ", "ASELE", "Elias (Norwegian)", @"[sensorydir]Common\Speech\Acapela9\engines\Norwegian\Elias22k_HQ\elias_22k_ns.qvcu"); 
            // The block flagged false keeps the same argument shape and folder scheme as the true
            // block above. The flag is the only per-entry difference the constructor receives
            // between the two blocks.
            yield return new Product(false, "ACA9_Elise22k_HQ", "ASEEL", "Elise (French)", @"[sensorydir]Common\Speech\Acapela9\engines\French\Elise22k_HQ\elise_22k_ns.qvcu"); 
            // Most US English voices share one folder. This one's engine lives in a separate
            // folder with the speaker's name appended. Josh, Harry and Rosie below use the same
            // scheme for their own languages.
            yield return new Product(false, "ACA9_Ella22k_HQ", "ASELL", "Ella (US English)", @"[sensorydir]Common\Speech\Acapela9\engines\USEnglish_Ella\Ella22k_HQ\ella_22k_ns.qvcu"); 
            yield return new Product(false, "ACA9_Emilie22k_HQ", "ASEML", "Emilie (Norwegian)", @"[sensorydir]Common\Speech\Acapela9\engines\Norwegian\Emilie22k_HQ\emilie_22k_ns.qvcu"); 
            yield return new Product(false, "ACA9_Emilio22k_HQ", "ASEMO", "Emilio (US Spanish)", @"[sensorydir]Common\Speech\Acapela9\engines\USSpanish\Emilio22k_HQ\emilio_22k_ns.qvcu"); 
            // Stored in a folder named after the speaker, not the shared US English folder, even
            // though its display name gives that language.
            yield return new Product(false, "ACA9_EmilioEnglish22k_HQ", "ASEME", "Emilio (US English)", @"[sensorydir]Common\Speech\Acapela9\engines\USEnglish_Emilio\EmilioEnglish22k_HQ\emilioenglish_22k_ns.qvcu"); 
            yield return new Product(false, "ACA9_Filip22k_HQ", "ASFIL", "Filip (Swedish)", @"[sensorydir]Common\Speech\Acapela9\engines\Swedish\Filip22k_HQ\filip_22k_ns.qvcu"); 
            yield return new Product(false, "ACA9_Freja22k_HQ", "ASFRE", "Freja (Swedish)", @"[sensorydir]Common\Speech\Acapela9\engines\Swedish\Freja22k_HQ\freja_22k_ns.qvcu"); 
            yield return new Product(false, "ACA9_Harry22k_HQ", "ASHAR", "Harry (UK English)", @"[sensorydir]Common\Speech\Acapela9\engines\British_Harry\Harry22k_HQ\harry_22k_ns.qvcu"); 
            yield return new Product(false, "ACA9_Jonas22k_HQ", "ASJON", "Jonas (German)", @"[sensorydir]Common\Speech\Acapela9\engines\German\Jonas22k_HQ\jonas_22k_ns.qvcu"); 
            yield return new Product(false, "ACA9_Josh22k_HQ", "ASJOS", "Josh (US English)", @"[sensorydir]Common\Speech\Acapela9\engines\USEnglish_Josh\josh22k_HQ\josh_22k_ns.qvcu"); 
            yield return new Product(false, "ACA9_Kenny22k_HQ", "ASKEN", "Kenny (US English)", @"[sensorydir]Common\Speech\Acapela9\engines\USEnglish\Kenny22k_HQ\kenny_22k_ns.qvcu"); 
            yield return new Product(false, "ACA9_Nelly22k_HQ", "ASNEL", "Nelly (US English)", @"[sensorydir]Common\Speech\Acapela9\engines\USEnglish\Nelly22k_HQ\nelly_22k_ns.qvcu"); 
            yield return new Product(false, "ACA9_Lea22k_HQ", "ASLEA", "Lea (German)", @"[sensorydir]Common\Speech\Acapela9\engines\German\Lea22k_HQ\lea_22k_ns.qvcu"); 
            yield return new Product(false, "ACA9_Liam22k_HQ", "ASLIA", "Liam (AU English)", @"[sensorydir]Common\Speech\Acapela9\engines\AustralianEnglish\Liam22k_HQ\liam_22k_ns.qvcu"); 
            yield return new Product(false, "ACA9_Olivia22k_HQ", "ASOLI", "Olivia (AU English)", @"[sensorydir]Common\Speech\Acapela9\engines\AustralianEnglish\Olivia22k_HQ\olivia_22k_ns.qvcu"); 
            yield return new Product(false, "ACA9_Rosie22k_HQ", "ASROE", "Rosie (UK English)", @"[sensorydir]Common\Speech\Acapela9\engines\British_Rosie\Rosie22k_HQ\rosie_22k_ns.qvcu"); 
            yield return new Product(false, "ACA9_Valentin22k_HQ", "ASVAL", "Valentin (French)", @"[sensorydir]Common\Speech\Acapela9\engines\French\Valentin22k_HQ\valentin_22k_ns.qvcu"); 
            yield return new Product(false, "ACA9_Merel22k_HQ", "ASMEL", "Merel (Dutch)", @"[sensorydir]Common\Speech\Acapela9\engines\Dutch\Merel22k_HQ\merel_22k_ns.qvcu"); 
            yield return new Product(false, "ACA9_Thijs22k_HQ", "ASTHI", "Thijs (Dutch)", @"[sensorydir]Common\Speech\Acapela9\engines\Dutch\Thijs22k_HQ\thijs_22k_ns.qvcu"); 
            yield return new Product(false, "ACA9_Valeria22k_HQ", "ASVAA", "Valeria (US Spanish)", @"[sensorydir]Common\Speech\Acapela9\engines\USSpanish\Valeria22k_HQ\valeria_22k_ns.qvcu"); 
            // Sits in the folder used by EmilioEnglish, not one named after this speaker. This
            // confirms that folder names are not derived from identifiers and must be copied
            // exactly.
            yield return new Product(false, "ACA9_ValeriaEnglish22k_HQ", "ASVAE", "Valeria (US English)", @"[sensorydir]Common\Speech\Acapela9\engines\USEnglish_Emilio\ValeriaEnglish22k_HQ\valeriaenglish_22k_ns.qvcu"); 
            yield return new Product(false, "ACA9_Malik22k_HQ", "ASMAL", "Malik (US English)", @"[sensorydir]Common\Speech\Acapela9\engines\USEnglish\Malik22k_HQ\malik_22k_ns.qvcu"); 
            // Last entry flagged false. Every entry from here to the D-Bur group is flagged true
            // again.
            yield return new Product(false, "ACA9_Tiana22k_HQ", "ASTIA", "Tiana (US English)", @"[sensorydir]Common\Speech\Acapela9\engines\USEnglish\Tiana22k_HQ\tiana_22k_ns.qvcu"); 

            // Nuance Vocalizer for the Grid 2 & 3 Voices (selected languages only)
            yield return new Product(true, "Vocalizer_Alice", "NSALI", "Alice (Italian)", @"[sensorydir]Common\Speech\Nuance3.0\languages\iti\speech\ve\ve_pipeline_iti_alice_22_embedded-pro_1-2-0.hdr");
            // Entries in this group share an identifier prefix, and all but one use an NS tag.
            // Each path ends in an .hdr file name that carries a language code, the speaker, a
            // quality label and a version number. When an installed voice is updated, its file
            // name changes, so this string has to be changed to match.
            yield return new Product(true, "Vocalizer_Allison", "NSALL", "Allison (US English)", @"[sensorydir]Common\Speech\Nuance3.0\languages\enu\speech\ve\ve_pipeline_enu_allison_22_embedded-pro_1-0-2.hdr");
            yield return new Product(true, "Vocalizer_Alpana", "NSALP", "Alpana (Kannada)", @"[sensorydir]Common\Speech\Nuance3.0\languages\kai\speech\ve\ve_pipeline_kai_alpana_22_embedded-pro_1-1-0.hdr");
            yield return new Product(true, "Vocalizer_Alva", "NSALV", "Alva (Swedish)", @"[sensorydir]Common\Speech\Nuance3.0\languages\sws\speech\ve\ve_pipeline_sws_alva_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Amelie", "NSAME", "Amelie (Canadian French)", @"[sensorydir]Common\Speech\Nuance3.0\languages\frc\speech\ve\ve_pipeline_frc_amelie_22_embedded-pro_1-0-2.hdr");
            yield return new Product(true, "Vocalizer_Amira", "NSAMI", "Amira (Malay)", @"[sensorydir]Common\Speech\Nuance3.0\languages\msm\speech\ve\ve_pipeline_msm_amira_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Ananya", "NSANA", "Ananya (Marathi)", @"[sensorydir]Common\Speech\Nuance3.0\languages\mai\speech\ve\ve_pipeline_mai_ananya_22_embedded-pro_1-0-1.hdr");
            yield return new Product(true, "Vocalizer_Angelica", "NSANG", "Angelica (Mexican Spanish)", @"[sensorydir]Common\Speech\Nuance3.0\languages\spm\speech\ve\ve_pipeline_spm_angelica_22_embedded-pro_1-1-0.hdr");
            yield return new Product(true, "Vocalizer_Anna", "NSANN", "Anna (German)", @"[sensorydir]Common\Speech\Nuance3.0\languages\ged\speech\ve\ve_pipeline_ged_anna_22_embedded-pro_1-0-2.hdr");
            yield return new Product(true, "Vocalizer_Audrey", "NSAUD", "Audrey (French)", @"[sensorydir]Common\Speech\Nuance3.0\languages\frf\speech\ve\ve_pipeline_frf_audrey_22_embedded-pro_1-0-2.hdr");
            yield return new Product(true, "Vocalizer_Aurelie", "NSAUR", "Aurelie (French)", @"[sensorydir]Common\Speech\Nuance3.0\languages\frf\speech\ve\ve_pipeline_frf_aurelie_22_embedded-pro_1-0-2.hdr");
            yield return new Product(true, "Vocalizer_Ava", "NSAVA", "Ava (US English)", @"[sensorydir]Common\Speech\Nuance3.0\languages\enu\speech\ve\ve_pipeline_enu_ava_22_embedded-pro_1-0-2.hdr");
            yield return new Product(true, "Vocalizer_Ayane", "NSAYA", "Ayane (Japanese)", @"[sensorydir]Common\Speech\Nuance3.0\languages\jpj\speech\ve\ve_pipeline_jpj_ayane_22_embedded-pro_1-2-0.hdr");
            yield return new Product(true, "Vocalizer_Bin-Bin", "NSBIN", "Bin-bin (Chinese Simplified)", @"[sensorydir]Common\Speech\Nuance3.0\languages\mnc\speech\ve\ve_pipeline_mnc_bin-bin_22_embedded-pro_1-0-1.hdr");
            yield return new Product(true, "Vocalizer_Carlos", "NSCAR", "Carlos (Colombian Spanish)", @"[sensorydir]Common\Speech\Nuance3.0\languages\spc\speech\ve\ve_pipeline_spc_carlos_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Carmela", "NSCAA", "Carmela (Galician)", @"[sensorydir]Common\Speech\Nuance3.0\languages\gle\speech\ve\ve_pipeline_gle_carmela_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Carmit", "NSCAM", "Carmit (Hebrew)", @"[sensorydir]Common\Speech\Nuance3.0\languages\hei\speech\ve\ve_pipeline_hei_carmit_22_embedded-pro_1-0-1.hdr");
            yield return new Product(true, "Vocalizer_Catarina", "NSCAT", "Catarina (Portuguese)", @"[sensorydir]Common\Speech\Nuance3.0\languages\ptp\speech\ve\ve_pipeline_ptp_catarina_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Cem", "NSCEM", "Cem (Turkish)", @"[sensorydir]Common\Speech\Nuance3.0\languages\trt\speech\ve\ve_pipeline_trt_cem_22_embedded-pro_1-0-1.hdr");
            yield return new Product(true, "Vocalizer_Chantal", "NSCHA", "Chantal (Canadian French)", @"[sensorydir]Common\Speech\Nuance3.0\languages\frc\speech\ve\ve_pipeline_frc_chantal_22_embedded-pro_1-0-2.hdr");
            yield return new Product(true, "Vocalizer_Claire", "NSCLA", "Claire (Dutch)", @"[sensorydir]Common\Speech\Nuance3.0\languages\dun\speech\ve\ve_pipeline_dun_claire_22_embedded-pro_1-0-2.hdr");
            yield return new Product(true, "Vocalizer_Daisuke", "NSDAI", "Daisuke (Japanese)", @"[sensorydir]Common\Speech\Nuance3.0\languages\jpj\speech\ve\ve_pipeline_jpj_daisuke_22_embedded-pro_1-2-0.hdr");
            yield return new Product(true, "Vocalizer_Damayanti", "NSDAM", "Damayanti (Indonesian)", @"[sensorydir]Common\Speech\Nuance3.0\languages\idi\speech\ve\ve_pipeline_idi_damayanti_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Daniel", "NSDAN", "Daniel (British English)", @"[sensorydir]Common\Speech\Nuance3.0\languages\eng\speech\ve\ve_pipeline_eng_daniel_22_embedded-pro_1-0-2.hdr");
            yield return new Product(true, "Vocalizer_Daria", "NSDAR", "Daria (Bulgarian)", @"[sensorydir]Common\Speech\Nuance3.0\languages\bgb\speech\ve\ve_pipeline_bgb_daria_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Dariush", "NSFAI", "Dariush (Persian)", @"[sensorydir]Common\Speech\Nuance3.0\languages\fai\speech\ve\ve_pipeline_fai_dariush_22_embedded-pro_1-0-2.hdr");
            yield return new Product(true, "Vocalizer_Diego", "NSDIE", "Diego (Argentinian Spanish)", @"[sensorydir]Common\Speech\Nuance3.0\languages\spa\speech\ve\ve_pipeline_spa_diego_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Ellen", "NSELL", "Ellen (Belgian Dutch)", @"[sensorydir]Common\Speech\Nuance3.0\languages\dub\speech\ve\ve_pipeline_dub_ellen_22_embedded-pro_1-0-1.hdr");
            yield return new Product(true, "Vocalizer_Empar", "NSEMP", "Empar (Valencian)", @"[sensorydir]Common\Speech\Nuance3.0\languages\vae\speech\ve\ve_pipeline_vae_empar_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Ewa", "NSEWA", "Ewa (Polish)", @"[sensorydir]Common\Speech\Nuance3.0\languages\plp\speech\ve\ve_pipeline_plp_ewa_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Federica", "NSFED", "Federica (Italian)", @"[sensorydir]Common\Speech\Nuance3.0\languages\iti\speech\ve\ve_pipeline_iti_federica_22_embedded-pro_1-1-0.hdr");
            yield return new Product(true, "Vocalizer_Felipe", "NSFEL", "Felipe (Brazilian Portuguese)", @"[sensorydir]Common\Speech\Nuance3.0\languages\ptb\speech\ve\ve_pipeline_ptb_felipe_22_embedded-pro_1-1-0.hdr");
            yield return new Product(true, "Vocalizer_Fernanda", "NSFER", "Fernanda (Brazilian Portuguese)", @"[sensorydir]Common\Speech\Nuance3.0\languages\ptb\speech\ve\ve_pipeline_ptb_fernanda_22_embedded-pro_1-1-0.hdr");
            yield return new Product(true, "Vocalizer_Fiona", "NSFIO", "Fiona (Scottish English)", @"[sensorydir]Common\Speech\Nuance3.0\languages\ens\speech\ve\ve_pipeline_ens_fiona_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Francisca", "NAFRA", "Francisca (Spanish (Chile))", @"[sensorydir]Common\Speech\Nuance3.0\languages\spl\speech\ve\ve_pipeline_spl_francisca_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Geeta", "NSGEE", "Geeta (Telugu)", @"[sensorydir]Common\Speech\Nuance3.0\languages\tei\speech\ve\ve_pipeline_tei_geeta_22_embedded-pro_1-1-1.hdr");
            yield return new Product(true, "Vocalizer_Henrik", "NSHEN", "Henrik (Norwegian)", @"[sensorydir]Common\Speech\Nuance3.0\languages\non\speech\ve\ve_pipeline_non_henrik_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Ichiro", "NSICH", "Ichiro (Japanese)", @"[sensorydir]Common\Speech\Nuance3.0\languages\jpj\speech\ve\ve_pipeline_jpj_ichiro_22_embedded-pro_1-2-0.hdr");
            yield return new Product(true, "Vocalizer_Ioana", "NSION", "Ioana (Romanian)", @"[sensorydir]Common\Speech\Nuance3.0\languages\ror\speech\ve\ve_pipeline_ror_ioana_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Iveta", "NSIVE", "Iveta (Czech)", @"[sensorydir]Common\Speech\Nuance3.0\languages\czc\speech\ve\ve_pipeline_czc_iveta_22_embedded-pro_1-0-1.hdr");
            yield return new Product(true, "Vocalizer_Jaya", "NSJAY", "Jaya (Bengali)", @"[sensorydir]Common\Speech\Nuance3.0\languages\bhi\speech\ve\ve_pipeline_bhi_jaya_22_embedded-pro_1-1-0.hdr");
            yield return new Product(true, "Vocalizer_Joana", "NSJOA", "Joana (Portuguese)", @"[sensorydir]Common\Speech\Nuance3.0\languages\ptp\speech\ve\ve_pipeline_ptp_joana_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Joaquim", "NSJOQ", "Joaquim (Portuguese)", @"[sensorydir]Common\Speech\Nuance3.0\languages\ptp\speech\ve\ve_pipeline_ptp_joaquim_22_embedded-pro_1-0-0.hdr");
            // The file name has the quality label embedded-high, where most entries in this group
            // have embedded-pro. Noelle further down does the same, so the label cannot be assumed
            // when writing a new path.
            yield return new Product(true, "Vocalizer_Joelle", "NSJOL", "Joelle (US English)", @"[sensorydir]Common\Speech\Nuance3.0\languages\enu\speech\ve\ve_pipeline_enu_joelle_22_embedded-high_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Jordi", "NSJOR", "Jordi (Catalan)", @"[sensorydir]Common\Speech\Nuance3.0\languages\cae\speech\ve\ve_pipeline_cae_jordi_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Jorge", "NSJOG", "Jorge (Spanish)", @"[sensorydir]Common\Speech\Nuance3.0\languages\spe\speech\ve\ve_pipeline_spe_jorge_22_embedded-pro_1-0-1.hdr");
            yield return new Product(true, "Vocalizer_Juan", "NSJUA", "Juan (Mexican Spanish)", @"[sensorydir]Common\Speech\Nuance3.0\languages\spm\speech\ve\ve_pipeline_spm_juan_22_embedded-pro_1-1-0.hdr");
            yield return new Product(true, "Vocalizer_Kanya", "NSKAN", "Kanya (Thai)", @"[sensorydir]Common\Speech\Nuance3.0\languages\tht\speech\ve\ve_pipeline_tht_kanya_22_embedded-pro_1-0-1.hdr");
            yield return new Product(true, "Vocalizer_Karen", "NSKAR", "Karen (Australian English)", @"[sensorydir]Common\Speech\Nuance3.0\languages\ena\speech\ve\ve_pipeline_ena_karen_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Kate", "NSKAT", "Kate (British English)", @"[sensorydir]Common\Speech\Nuance3.0\languages\eng\speech\ve\ve_pipeline_eng_kate_22_embedded-pro_1-0-2.hdr");
            yield return new Product(true, "Vocalizer_Katya", "NSKAY", "Katya (Russian)", @"[sensorydir]Common\Speech\Nuance3.0\languages\rur\speech\ve\ve_pipeline_rur_katya_22_embedded-pro_1-0-1.hdr");
            yield return new Product(true, "Vocalizer_Klara", "NSKLA", "Klara (Swedish)", @"[sensorydir]Common\Speech\Nuance3.0\languages\sws\speech\ve\ve_pipeline_sws_klara_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Krzysztof", "NSKRZ", "Krzysztof (Polish)", @"[sensorydir]Common\Speech\Nuance3.0\languages\plp\speech\ve\ve_pipeline_plp_krzysztof_22_embedded-pro_1-0-0.hdr");
            // Points under a 1.3 speech folder, not the 3.0 folder the rest of the group uses. Its
            // file name follows a different pattern ending in full_155mrf22. Otoya below is the
            // only other entry laid out this way.
            yield return new Product(true, "Vocalizer_Kyoko", "NSKYO", "Kyoko (Japanese)", @"[sensorydir]Common\Speech\Nuance1.3\languages\jpj\speech\ve\ve_pipeline_jpj_kyoko_22_full_155mrf22.hdr");
            yield return new Product(true, "Vocalizer_Laila", "NSLAI", "Laila (Arabic)", @"[sensorydir]Common\Speech\Nuance3.0\languages\arw\speech\ve\ve_pipeline_arw_laila_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Lana", "NSLAN", "Lana (Croatian)", @"[sensorydir]Common\Speech\Nuance3.0\languages\hrh\speech\ve\ve_pipeline_hrh_lana_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Laura", "NSLAU", "Laura (Slovak)", @"[sensorydir]Common\Speech\Nuance3.0\languages\sks\speech\ve\ve_pipeline_sks_laura_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Lee", "NSLEE", "Lee (Australian English)", @"[sensorydir]Common\Speech\Nuance3.0\languages\ena\speech\ve\ve_pipeline_ena_lee_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Lekha", "NSLEK", "Lekha (Hindi)", @"[sensorydir]Common\Speech\Nuance3.0\languages\hii\speech\ve\ve_pipeline_hii_lekha_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Lesya", "NSUAU", "Lesya (Ukrainian)", @"[sensorydir]Common\Speech\Nuance3.0\languages\uku\speech\ve\ve_pipeline_uku_lesya_22_embedded-pro_1-0-4.hdr");
            yield return new Product(true, "Vocalizer_Li-Li", "NSLIL", "Li-li (Chinese Simplified)", @"[sensorydir]Common\Speech\Nuance3.0\languages\mnc\speech\ve\ve_pipeline_mnc_li-li_22_embedded-pro_1-1-0.hdr");
            yield return new Product(true, "Vocalizer_Luca", "NSLUC", "Luca (Italian)", @"[sensorydir]Common\Speech\Nuance3.0\languages\iti\speech\ve\ve_pipeline_iti_luca_22_embedded-pro_1-1-0.hdr");
            yield return new Product(true, "Vocalizer_Luciana", "NSLUA", "Luciana (Brazilian Portuguese)", @"[sensorydir]Common\Speech\Nuance3.0\languages\ptb\speech\ve\ve_pipeline_ptb_luciana_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Maged", "NSMAG", "Maged (Arabic)", @"[sensorydir]Common\Speech\Nuance3.0\languages\arw\speech\ve\ve_pipeline_arw_maged_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Magnus", "NSMGN", "Magnus (Danish)", @"[sensorydir]Common\Speech\Nuance3.0\languages\dad\speech\ve\ve_pipeline_dad_magnus_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Malcolm", "NSMAL", "Malcolm (Brittish English)", @"[sensorydir]Common\Speech\Nuance3.0\languages\eng\speech\ve\ve_pipeline_eng_malcolm_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Mariska", "NSMAR", "Mariska (Hungarian)", @"[sensorydir]Common\Speech\Nuance3.0\languages\huh\speech\ve\ve_pipeline_huh_mariska_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Marisol", "NSMAA", "Marisol (Spanish)", @"[sensorydir]Common\Speech\Nuance3.0\languages\spe\speech\ve\ve_pipeline_spe_marisol_22_embedded-pro_1-0-1.hdr");
            yield return new Product(true, "Vocalizer_Markus", "NSMAK", "Markus (German)", @"[sensorydir]Common\Speech\Nuance3.0\languages\ged\speech\ve\ve_pipeline_ged_markus_22_embedded-pro_1-0-2.hdr");
            // Its file name carries version 2-0-0, while every other 3.0 entry in this group
            // carries a 1-x-x version. This is another reason each path is written out exactly.
            yield return new Product(true, "Vocalizer_Mei-Jia", "NSMEI", "Mei-Jia (Taiwanese Mandarin)", @"[sensorydir]Common\Speech\Nuance3.0\languages\mnt\speech\ve\ve_pipeline_mnt_mei-jia_22_embedded-pro_2-0-0.hdr");
            yield return new Product(true, "Vocalizer_Melina", "NSMEL", "Melina (Greek)", @"[sensorydir]Common\Speech\Nuance3.0\languages\grg\speech\ve\ve_pipeline_grg_melina_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Milena", "NSMIL", "Milena (Russian)", @"[sensorydir]Common\Speech\Nuance3.0\languages\rur\speech\ve\ve_pipeline_rur_milena_22_embedded-pro_1-0-1.hdr");
            yield return new Product(true, "Vocalizer_Miren", "NSMIR", "Miren (Basque)", @"[sensorydir]Common\Speech\Nuance3.0\languages\bae\speech\ve\ve_pipeline_bae_miren_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Mizuki", "NSMIZ", "Mizuki (Japanese)", @"[sensorydir]Common\Speech\Nuance3.0\languages\jpj\speech\ve\ve_pipeline_jpj_mizuki_22_embedded-pro_1-2-0.hdr");
            yield return new Product(true, "Vocalizer_Moira", "NSMOI", "Moira (Irish English)", @"[sensorydir]Common\Speech\Nuance3.0\languages\ene\speech\ve\ve_pipeline_ene_moira_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Monica", "NSMON", "Monica (Spanish)", @"[sensorydir]Common\Speech\Nuance3.0\languages\spe\speech\ve\ve_pipeline_spe_monica_22_embedded-pro_1-0-1.hdr");
            yield return new Product(true, "Vocalizer_Montserrat", "NSMOT", "Montserrat (Catalan)", @"[sensorydir]Common\Speech\Nuance3.0\languages\cae\speech\ve\ve_pipeline_cae_montserrat_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Narisa", "NSNAR", "Narisa (Thai)", @"[sensorydir]Common\Speech\Nuance3.0\languages\tht\speech\ve\ve_pipeline_tht_narisa_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Nathan", "NSNAT", "Nathan (US English)", @"[sensorydir]Common\Speech\Nuance3.0\languages\enu\speech\ve\ve_pipeline_enu_nathan_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Neel", "NSNEE", "Neel (Hindi)", @"[sensorydir]Common\Speech\Nuance3.0\languages\hii\speech\ve\ve_pipeline_hii_neel_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Nicolas", "NSNIC", "Nicolas (Canadian French)", @"[sensorydir]Common\Speech\Nuance3.0\languages\frc\speech\ve\ve_pipeline_frc_nicolas_22_embedded-pro_1-0-2.hdr");
            yield return new Product(true, "Vocalizer_Nikos", "NSNIK", "Nikos (Greek)", @"[sensorydir]Common\Speech\Nuance3.0\languages\grg\speech\ve\ve_pipeline_grg_nikos_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Noelle", "NSNOE", "Noelle (US English)", @"[sensorydir]Common\Speech\Nuance3.0\languages\enu\speech\ve\ve_pipeline_enu_noelle_22_embedded-high_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Nora", "NSNOR", "Nora (Norwegian)", @"[sensorydir]Common\Speech\Nuance3.0\languages\non\speech\ve\ve_pipeline_non_nora_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Oliver", "NSOLI", "Oliver (British English)", @"[sensorydir]Common\Speech\Nuance3.0\languages\eng\speech\ve\ve_pipeline_eng_oliver_22_embedded-pro_1-0-2.hdr");
            yield return new Product(true, "Vocalizer_Onni", "NSONN", "Onni (Finnish)", @"[sensorydir]Common\Speech\Nuance3.0\languages\fif\speech\ve\ve_pipeline_fif_onni_22_embedded-pro_1-0-1.hdr");
            yield return new Product(true, "Vocalizer_Oskar", "NSOSK", "Oskar (Swedish)", @"[sensorydir]Common\Speech\Nuance3.0\languages\sws\speech\ve\ve_pipeline_sws_oskar_22_embedded-pro_1-0-0.hdr");
            // Second entry under the 1.3 folder, with the same file naming as Kyoko.
            yield return new Product(true, "Vocalizer_Otoya", "NSOTO", "Otoya (Japanese)", @"[sensorydir]Common\Speech\Nuance1.3\languages\jpj\speech\ve\ve_pipeline_jpj_otoya_22_full_155mrf22.hdr");
            yield return new Product(true, "Vocalizer_Paola", "NSPAO", "Paola (Italian)", @"[sensorydir]Common\Speech\Nuance3.0\languages\iti\speech\ve\ve_pipeline_iti_paola_22_embedded-pro_1-1-0.hdr");
            yield return new Product(true, "Vocalizer_Paulina", "NSPAU", "Paulina (Mexican Spanish)", @"[sensorydir]Common\Speech\Nuance3.0\languages\spm\speech\ve\ve_pipeline_spm_paulina_22_embedded-pro_1-1-0.hdr");
            yield return new Product(true, "Vocalizer_Paya", "NSPAY", "Paya (Bengali)", @"[sensorydir]Common\Speech\Nuance3.0\languages\bei\speech\ve\ve_pipeline_bei_paya_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Petra", "NSPET", "Petra (German)", @"[sensorydir]Common\Speech\Nuance3.0\languages\ged\speech\ve\ve_pipeline_ged_petra_22_embedded-pro_1-0-3.hdr");
            yield return new Product(true, "Vocalizer_Rishi", "NSRIS", "Rishi (Indian English)", @"[sensorydir]Common\Speech\Nuance3.0\languages\eni\speech\ve\ve_pipeline_eni_rishi_22_embedded-pro_1-0-1.hdr");
            yield return new Product(true, "Vocalizer_Sakura", "NSSAK", "Sakura (Japanese)", @"[sensorydir]Common\Speech\Nuance3.0\languages\jpj\speech\ve\ve_pipeline_jpj_sakura_22_embedded-pro_1-2-0.hdr");
            yield return new Product(true, "Vocalizer_Samantha", "NSSAM", "Samantha (US English)", @"[sensorydir]Common\Speech\Nuance3.0\languages\enu\speech\ve\ve_pipeline_enu_samantha_22_embedded-pro_1-0-2.hdr");
            yield return new Product(true, "Vocalizer_Sangeeta", "NSSAN", "Sangeeta (Indian English)", @"[sensorydir]Common\Speech\Nuance3.0\languages\eni\speech\ve\ve_pipeline_eni_sangeeta_22_embedded-pro_1-0-3.hdr");
            yield return new Product(true, "Vocalizer_Sara", "NSSAR", "Sara (Danish)", @"[sensorydir]Common\Speech\Nuance3.0\languages\dad\speech\ve\ve_pipeline_dad_sara_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Satu", "NSSAT", "Satu (Finnish)", @"[sensorydir]Common\Speech\Nuance3.0\languages\fif\speech\ve\ve_pipeline_fif_satu_22_embedded-pro_1-0-1.hdr");
            yield return new Product(true, "Vocalizer_Serena", "NSSER", "Serena (British English)", @"[sensorydir]Common\Speech\Nuance3.0\languages\eng\speech\ve\ve_pipeline_eng_serena_22_embedded-pro_1-0-2.hdr");
            yield return new Product(true, "Vocalizer_Sin-Ji", "NSSIN", "Sin-Ji (Cantonese)", @"[sensorydir]Common\Speech\Nuance3.0\languages\cah\speech\ve\ve_pipeline_cah_sin-ji_22_embedded-pro_1-0-2.hdr");
            yield return new Product(true, "Vocalizer_Soledad", "NSSOL", "Soledad (Colombian Spanish)", @"[sensorydir]Common\Speech\Nuance3.0\languages\spc\speech\ve\ve_pipeline_spc_soledad_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Sora", "NSSOR", "Sora (Korean)", @"[sensorydir]Common\Speech\Nuance3.0\languages\kok\speech\ve\ve_pipeline_kok_sora_22_embedded-pro_1-2-0.hdr");
            yield return new Product(true, "Vocalizer_Susan", "NSSUS", "Susan (US English)", @"[sensorydir]Common\Speech\Nuance3.0\languages\enu\speech\ve\ve_pipeline_enu_susan_22_embedded-pro_1-0-2.hdr");
            yield return new Product(true, "Vocalizer_Tarik", "NSTAR", "Tarik (Arabic)", @"[sensorydir]Common\Speech\Nuance3.0\languages\arw\speech\ve\ve_pipeline_arw_tarik_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Tessa", "NSTES", "Tessa (South African English)", @"[sensorydir]Common\Speech\Nuance3.0\languages\enz\speech\ve\ve_pipeline_enz_tessa_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Thomas", "NSTHO", "Thomas (French)", @"[sensorydir]Common\Speech\Nuance3.0\languages\frf\speech\ve\ve_pipeline_frf_thomas_22_embedded-pro_1-0-2.hdr");
            yield return new Product(true, "Vocalizer_Tian-Tian", "NSTIA", "Tian-Tian (Mandarin)", @"[sensorydir]Common\Speech\Nuance3.0\languages\mnc\speech\ve\ve_pipeline_mnc_tian-tian_22_embedded-pro_1-0-1.hdr");
            yield return new Product(true, "Vocalizer_Tom", "NSTOM", "Tom (US English)", @"[sensorydir]Common\Speech\Nuance3.0\languages\enu\speech\ve\ve_pipeline_enu_tom_22_embedded-pro_1-0-2.hdr");
            yield return new Product(true, "Vocalizer_Vani", "NSVAN", "Vani (Tamil)", @"[sensorydir]Common\Speech\Nuance3.0\languages\tai\speech\ve\ve_pipeline_tai_vani_22_embedded-pro_1-1-0.hdr");
            yield return new Product(true, "Vocalizer_Veena", "NSVEE", "Veena (Indian English)", @"[sensorydir]Common\Speech\Nuance3.0\languages\eni\speech\ve\ve_pipeline_eni_veena_22_embedded-pro_1-0-1.hdr");
            yield return new Product(true, "Vocalizer_Viktor", "NSVIK", "Viktor (German)", @"[sensorydir]Common\Speech\Nuance3.0\languages\ged\speech\ve\ve_pipeline_ged_viktor_22_embedded-pro_1-0-0.hdr");
            yield return new Product(true, "Vocalizer_Xander", "NSXAN", "Xander (Dutch)", @"[sensorydir]Common\Speech\Nuance3.0\languages\dun\speech\ve\ve_pipeline_dun_xander_22_embedded-pro_1-0-2.hdr");
            yield return new Product(true, "Vocalizer_Yannick", "NSYAN", "Yannick (German)", @"[sensorydir]Common\Speech\Nuance3.0\languages\ged\speech\ve\ve_pipeline_ged_yannick_22_embedded-pro_1-0-2.hdr");
            yield return new Product(true, "Vocalizer_Yelda", "NSYEL", "Yelda (Turkish)", @"[sensorydir]Common\Speech\Nuance3.0\languages\trt\speech\ve\ve_pipeline_trt_yelda_22_embedded-pro_1-0-1.hdr");
            yield return new Product(true, "Vocalizer_Yuna", "NSYUN", "Yuna (Korean)", @"[sensorydir]Common\Speech\Nuance3.0\languages\kok\speech\ve\ve_pipeline_kok_yuna_22_embedded-pro_1-2-0.hdr");
            yield return new Product(true, "Vocalizer_Yuri", "NSYUR", "Yuri (Russian)", @"[sensorydir]Common\Speech\Nuance3.0\languages\rur\speech\ve\ve_pipeline_rur_yuri_22_embedded-pro_1-0-1.hdr");
            yield return new Product(true, "Vocalizer_Zoe", "NSZOE", "Zoe (US English)", @"[sensorydir]Common\Speech\Nuance3.0\languages\enu\speech\ve\ve_pipeline_enu_zoe_22_embedded-pro_1-0-1.hdr");
            yield return new Product(true, "Vocalizer_Zosia", "NSZOS", "Zosia (Polish)", @"[sensorydir]Common\Speech\Nuance3.0\languages\plp\speech\ve\ve_pipeline_plp_zosia_22_embedded-pro_1-0-0.hdr");
            // Last entry of the NS group. The next group switches to CV tags and .voice files.
            yield return new Product(true, "Vocalizer_Zuzana", "NSZUZ", "Zuzana (Czech)", @"[sensorydir]Common\Speech\Nuance3.0\languages\czc\speech\ve\ve_pipeline_czc_zuzana_22_embedded-pro_1-0-1.hdr");

            // CereVoice 5 for the Grid 2 & 3 Voices
            yield return new Product(true, "CereVoice_Ada", "CVADA", "Ada (Dutch)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_ada_5.0.0_48k.voice");
            // This group uses CV tags and keeps every voice as a .voice file directly in one
            // shared voices folder. The version inside the file name differs between voices, from
            // 5.0.0 up to 5.0.3, so each path must be copied exactly and not built from a
            // template.
            yield return new Product(true, "CereVoice_Adam", "CVADM", "Adam (US English)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_adam_5.0.1_48k.voice");
            yield return new Product(true, "CereVoice_Alex", "CVALE", "Alex (German)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_alex_5.0.0_48k.voice");
            yield return new Product(true, "CereVoice_Ana", "CVANA", "Ana (Latin American Spanish)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_ana_5.0.0_48k.voice");
            yield return new Product(true, "CereVoice_Andrew", "CVADW", "Andrew (Scottish English)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_andrew_5.0.2_48k.voice");
            yield return new Product(true, "CereVoice_Andy", "CVAND", "Andy (US English)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_andy_5.0.1_48k.voice");
            yield return new Product(true, "CereVoice_Caitlin", "CVCAI", "Caitlin (Irish English)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_caitlin_5.0.0_48k.voice");
            yield return new Product(true, "CereVoice_Ceitidh", "CVCEI", "Ceitidh (Scottish Gaelic)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_ceitidh_5.0.1_48k.voice");
            yield return new Product(true, "CereVoice_Callum", "CVCAL", "Callum (Scottish English)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_callum_5.0.0_48k.voice");
            yield return new Product(true, "CereVoice_Gabriel", "CVGAB", "Gabriel (Brazilian Portuguese)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_gabriel_5.0.0_48k.voice");
            yield return new Product(true, "CereVoice_Giles", "CVGIL", "Giles (British English)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_giles_5.0.0_48k.voice"); 
            yield return new Product(true, "CereVoice_Gudrun", "CVGUD", "Gudrun (German)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_gudrun_5.0.0_48k.voice");
            yield return new Product(true, "CereVoice_Hannah", "CVHAN", "Hannah (US English)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_hannah_5.0.1_48k.voice");
            yield return new Product(true, "CereVoice_Heather", "CVHEA", "Heather (Scottish English)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_heather_5.0.0_48k.voice");
            yield return new Product(true, "CereVoice_Isla", "CVISA", "Isla (Scottish English)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_isla_5.0.0_48k.voice");
            yield return new Product(true, "CereVoice_Jack", "CVJAC", "Jack (British English)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_jack_5.0.0_48k.voice"); 
            yield return new Product(true, "CereVoice_Jess", "CVJES", "Jess (Northern British English)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_jess_5.0.0_48k.voice");
            yield return new Product(true, "CereVoice_Jordan", "CVJOR", "Jordan (US English)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_jordan_5.0.1_48k.voice");
            yield return new Product(true, "CereVoice_Katherine", "CVKAT", "Katherine (US English)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_katherine_5.0.1_48k.voice");
            yield return new Product(true, "CereVoice_Kirsty", "CVKIR", "Kirsty (Scottish English)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_kirsty_5.0.0_48k.voice");
            yield return new Product(true, "CereVoice_Laura", "CVLAU", "Laura (Italian)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_laura_5.0.0_48k.voice"); 
            yield return new Product(true, "CereVoice_Lauren", "CVLAN", "Lauren (British English)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_lauren_5.0.0_48k.voice");
            yield return new Product(true, "CereVoice_Laurent", "CVLAT", "Laurent (French)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_laurent_5.0.0_48k.voice");
            yield return new Product(true, "CereVoice_Leopold", "CVLEO", "Leopold (Austrian German)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_leopold_5.0.0_48k.voice");
            yield return new Product(true, "CereVoice_Lucia", "CVLUC", "Lucia (Portuguese)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_lucia_5.0.0_48k.voice");
            // Carries 5.0.3, the highest version in this group, which again shows that versions
            // differ per voice.
            yield return new Product(true, "CereVoice_Mairi", "CVMAI", "Mairi (Scottish English)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_mairi_5.0.3_48k.voice");
            yield return new Product(true, "CereVoice_Megan", "CVMEG", "Megan (US English)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_megan_5.0.1_48k.voice");
            yield return new Product(true, "CereVoice_Nathan", "CVNAT", "Nathan (US English)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_nathan_5.0.1_48k.voice");
            yield return new Product(true, "CereVoice_Pola", "CVPOL", "Pola (Polish)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_pola_5.0.1_48k.voice");
            yield return new Product(true, "CereVoice_Rita", "CVRIT", "Rita (Catalan)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_rita_5.0.0_48k.voice");
            yield return new Product(true, "CereVoice_Sara", "CVSAR", "Sara (Spanish)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_sara_5.0.0_48k.voice");
            yield return new Product(true, "CereVoice_Stuart", "CVSTU", "Stuart (Scottish English)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_stuart_5.0.0_48k.voice");
            yield return new Product(true, "CereVoice_Sue", "CVSUE", "Sue (West Midlands British English)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_sue_5.0.0_48k.voice");
            yield return new Product(true, "CereVoice_Suzanne", "CVSUZ", "Suzanne (French)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_suzanne_5.0.0_48k.voice");
            yield return new Product(true, "CereVoice_William", "CVWIL", "William (British English)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_william_5.0.0_48k.voice");
            yield return new Product(true, "CereVoice_Ylva", "CVYLV", "Ylva (Swedish)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_ylva_5.0.1_48k.voice");
            yield return new Product(true, "CereVoice_Yuki", "CVYUK", "Yuki (Japanese)", @"[sensorydir]Common\Speech\CereVoice5.0\voices\cerevoice_yuki_5.0.0_48k.voice");

            // CereVoice 4 for the Grid 2 & 3 Voices
            yield return new Product(true, "CereVoice_Anders", "CVANR", "Anders (Swedish)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_anders.ini");
            // This group also uses CV tags, but each voice is an .ini file in a different folder
            // from the .voice group above. Where a Welsh-language variant exists, both its
            // identifier and its file name add Welsh, and it has a tag of its own.
            yield return new Product(true, "CereVoice_Ben", "CVBEN", "Ben (Southern English)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_ben.ini");
            yield return new Product(true, "CereVoice_Catrin", "CVCAT", "Catrin (Welsh English)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_catrin.ini");
            // The Welsh-language counterpart of the Catrin entry just above. Its identifier and
            // .ini file name both carry the Welsh suffix, and it has a separate tag.
            yield return new Product(true, "CereVoice_CatrinWelsh", "CVCTW", "Catrin (Welsh)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_catrinwelsh.ini");
            yield return new Product(true, "CereVoice_Claire", "CVCLA", "Claire (Lancashire English)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_claire.ini");
            yield return new Product(true, "CereVoice_Clara", "CVCLR", "Clara (Norwegian)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_clara.ini");
            yield return new Product(true, "CereVoice_Egle", "CVEGL", "Egle (Lithuanian)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_egle.ini");
            yield return new Product(true, "CereVoice_Ffion", "CVFFI", "Ffion (Welsh English)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_ffion.ini");
            yield return new Product(true, "CereVoice_FfionWelsh", "CVFFW", "Ffion (Welsh)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_ffionwelsh.ini");
            yield return new Product(true, "CereVoice_Gethin", "CVGET", "Gethin (Welsh English)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_gethin.ini");
            yield return new Product(true, "CereVoice_GethinWelsh", "CVGTW", "Gethin (Welsh)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_gethinwelsh.ini");
            yield return new Product(true, "CereVoice_Hulda", "CVHUL", "Hulda (Norwegian)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_hulda.ini");
            yield return new Product(true, "CereVoice_Lars", "CVLAR", "Lars (Danish)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_lars.ini");
            yield return new Product(true, "CereVoice_Lily", "CVLIL", "Lily (Southern English)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_lily.ini");
            yield return new Product(true, "CereVoice_Mantas", "CVMAN", "Mantas (Lithuanian)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_mantas.ini");
            yield return new Product(true, "CereVoice_Marie", "CVMAR", "Marie (Danish)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_marie.ini");
            yield return new Product(true, "CereVoice_Owain", "CVOWA", "Owain (Welsh English)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_owain.ini");
            yield return new Product(true, "CereVoice_OwainWelsh", "CVOWW", "Owain (Welsh)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_owainwelsh.ini");
            yield return new Product(true, "CereVoice_Rhian", "CVRHI", "Rhian (Welsh English)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_rhian.ini");
            yield return new Product(true, "CereVoice_RhianWelsh", "CVRHW", "Rhian (Welsh)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_rhianwelsh.ini");
            yield return new Product(true, "CereVoice_Rhodri", "CVRHO", "Rhodri (Welsh English)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_rhodri.ini");
            yield return new Product(true, "CereVoice_RhodriWelsh", "CVRHW", "Rhodri (Welsh)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_rhodriwelsh.ini");
            yield return new Product(true, "CereVoice_Seren", "CVSER", "Seren (Welsh English)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_seren.ini");
            yield return new Product(true, "CereVoice_SerenWelsh", "CVSEW", "Seren (Welsh)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_serenwelsh.ini");
            yield return new Product(true, "CereVoice_Tomos", "CVTOM", "Tomos (Welsh English)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_tomos.ini");
            yield return new Product(true, "CereVoice_TomosWelsh", "CVTOW", "Tomos (Welsh)", @"[sensorydir]Common\Speech\CereVoice\cerevoice_tomoswelsh.ini");

            // Ivona~Almagu for The Grid 2 & 3 Voices
            yield return new Product(false, "Almagu_Sivan", "AL020", "סיון", "");
            // Every entry in this block passes false and an empty path string. The tags run in
            // sequence from AL020 to AL031. The display names are written in Hebrew script, so
            // this file has to be saved and compiled as Unicode text for them to survive.
            yield return new Product(false, "Almagu_Elik", "AL021", "אליק", "");
            yield return new Product(false, "Almagu_Alma", "AL022", "עלמה", "");
            yield return new Product(false, "Almagu_Ela", "AL023", "אלה", "");
            yield return new Product(false, "Almagu_Nicole", "AL024", "ניקי", "");
            yield return new Product(false, "Almagu_Gilad", "AL025", "גילעד", "");
            yield return new Product(false, "Almagu_Idan", "AL026", "עידן", "");
            yield return new Product(false, "Almagu_EinatBen", "AL027", "שקד", "");
            yield return new Product(false, "Almagu_Oren", "AL028", "גיא", "");
            yield return new Product(false, "Almagu_Sharon", "AL029", "אלמוג", "");
            yield return new Product(false, "Almagu_Avry", "AL030", "אורי", "");
            yield return new Product(false, "Almagu_Hadar", "AL031", "הדר", "");

            // D-Bur 4 Hebrew & Arabic for The Grid 2 & 3 Voices
            yield return new Product("DBNOM", 0, 60, "D-Bur Noam", @"[sensorydir]Common\Speech\D-bur\SystemVoice\Noam", null, true);
            // Uses a seven-argument, tag-first form: after the path come null and true. The path
            // names a folder with no file extension. Every tag in this group starts with DB, and
            // these voices are built with the tag-first overload, not the bool-first one the other
            // voice groups use.
            yield return new Product("DBNOA", 0, 60, "D-Bur Noa", @"[sensorydir]Common\Speech\D-bur\SystemVoice\Noa", null, true);
            yield return new Product("DBFAD", 0, 60, "D-Bur Fadi", @"[sensorydir]Common\Speech\D-bur\SystemVoice\Arabic-Male", null, true);
            yield return new Product("DBMUN", 0, 60, "D-Bur Muna", @"[sensorydir]Common\Speech\D-bur\SystemVoice\Arabic-Female", null, true);
            yield return new Product("DBMAT", 0, 60, "D-Bur Matan", @"[sensorydir]Common\Speech\D-bur\SystemVoice\Matan", null, true);
            yield return new Product("DBMOR", 0, 60, "D-Bur Mor", @"[sensorydir]Common\Speech\D-bur\SystemVoice\Mor", null, true);

            // Others
            yield return new Product("VENCT", 0, 60, "CALLtalk", @"[common_documents]SyreVan\Licence Manager\Product VENCT.ini");
            
            // From here to the end, every entry has a five-character tag starting with V. Each one
            // passes a path to Product <tag>.ini in the Licence Manager folder, the exact file
            // name the scan in AddUnknownGridSets would match. If these entries are in the
            // collection first, the scan skips them, and they keep the display names given here
            // instead of the generic Grid Set label.
            yield return new Product("VENIV", 0, 60, "Ingfield Dynamic Vocabularies (IDV) 2", @"[common_documents]SyreVan\Licence Manager\Product VENIV.ini");

            yield return new Product("VENSB", 0, 60, "Starting Blocks", @"[common_documents]SyreVan\Licence Manager\Product VENSB.ini");
            
            yield return new Product("VENTT", 0, 60, "Talk Together", @"[common_documents]SyreVan\Licence Manager\Product VENTT.ini");
            
            // The only grid-set entry with a second path. It reuses the exact executable path
            // given for GRID3, so the two strings have to be kept identical.
            yield return new Product("VENWP", 0, 60, "WordPower", @"[common_documents]SyreVan\Licence Manager\Product VENWP.ini", @"[programfiles]Lorladex\Grid 3\Grid 3.exe");

            yield return new Product("VENPD", 0, 60, "PODD", @"[common_documents]SyreVan\Licence Manager\Product VENPD.ini");
            // Has its own tag and .ini file alongside VENPD above, although the two display names
            // share a stem; the tag is what separates them.
            yield return new Product("VDAPD", 0, 60, "PODD-Danish", @"[common_documents]SyreVan\Licence Manager\Product VDAPD.ini");
            
            yield return new Product("VENMW", 0, 60, "My World", @"[common_documents]SyreVan\Licence Manager\Product VENMW.ini");
            
            yield return new Product("VENPA", 0, 60, "Phonics for All", @"[common_documents]SyreVan\Licence Manager\Product VENPA.ini");
            
            // The only entry whose third argument is 7. The rest of its shape matches the
            // surrounding grid-set entries.
            yield return new Product("VDESC", 0, 7, "AssistUK", @"[common_documents]SyreVan\Licence Manager\Product VDESC.ini");
            
            // Passes 0 as its third argument, unlike most grid sets here, which use 60.
            yield return new Product("VDEAM", 0, 0, "Talktools Agilis and Mobilis", @"[common_documents]SyreVan\Licence Manager\Product VDEAM.ini");

            yield return new Product("VENLL", 0, 60, "FRS Life Links", @"[common_documents]SyreVan\Licence Manager\Product VENLL.ini");
            
            // Has the same display name as VENTM below, but a different tag and .ini file. Any
            // list built from these entries shows two items with the same label, distinguishable
            // only by tag.
            yield return new Product("VENT2", 0, 0, "Talk To Me grid sets", @"[common_documents]SyreVan\Licence Manager\Product VENT2.ini");
            
            yield return new Product("VENAS", 0, 60, "ASI AutonoME", @"[common_documents]SyreVan\Licence Manager\Product VENAS.ini");
            
            yield return new Product("VITHG", 0, 60, "HelpiGrids", @"[common_documents]SyreVan\Licence Manager\Product VITHG.ini");
            
            // Uses 30 as its third argument, the same value as DWCK2 and the activity group above.
            yield return new Product("VITPC", 0, 30, "ParlaConMe", @"[common_documents]SyreVan\Licence Manager\Product VITPC.ini");
            
            yield return new Product("VENTM", 0, 60, "Talk To Me grid sets", @"[common_documents]SyreVan\Licence Manager\Product VENTM.ini");

            // This entry and the next two are the variants for the earlier application. The three
            // without that suffix below have their own tags and .ini files, so each variant is
            // registered separately.
            yield return new Product("VDEAG", 0, 60, "Seltania Agilis for The Grid 2", @"[common_documents]SyreVan\Licence Manager\Product VDEAG.ini");
            yield return new Product("VDEMO", 0, 60, "Seltania Mobilis for The Grid 2", @"[common_documents]SyreVan\Licence Manager\Product VDEMO.ini");
            yield return new Product("VDEME", 0, 60, "Seltania Memoris for The Grid 2", @"[common_documents]SyreVan\Licence Manager\Product VDEME.ini");
            
            // Together with the next two entries, these tags are distinct from the VDEAG to VDEME
            // set above, although the display names overlap.
            yield return new Product("VDEAL", 0, 60, "Seltania Agilis", @"[common_documents]SyreVan\Licence Manager\Product VDEAL.ini");
            yield return new Product("VDEML", 0, 60, "Seltania Mobilis", @"[common_documents]SyreVan\Licence Manager\Product VDEML.ini");
            yield return new Product("VDEG3", 0, 60, "Seltania Agilis and Mobilis", @"[common_documents]SyreVan\Licence Manager\Product VDEG3.ini");

            yield return new Product("VFITA", 0, 60, "TAIKE", @"[common_documents]SyreVan\Licence Manager\Product VFITA.ini");
            yield return new Product("VFIRO", 0, 60, "ROIHU", @"[common_documents]SyreVan\Licence Manager\Product VFIRO.ini");
            yield return new Product("VFILI", 0, 60, "LIEKKI", @"[common_documents]SyreVan\Licence Manager\Product VFILI.ini");
            yield return new Product("VFIMI", 0, 60, "Mini AACi", @"[common_documents]SyreVan\Licence Manager\Product VFIMI.ini");
            yield return new Product("VFIRE", 0, 60, "Reilu AACi", @"[common_documents]SyreVan\Licence Manager\Product VFIRE.ini");
            // This display name contains non-ASCII letters, as does the next one. Like the Hebrew
            // names above, they depend on the source file being kept in a Unicode encoding.
            yield return new Product("VFIJA", 0, 60, "Jätti AACi", @"[common_documents]SyreVan\Licence Manager\Product VFIJA.ini");
            yield return new Product("VFISS", 0, 60, "SähköSANOMA", @"[common_documents]SyreVan\Licence Manager\Product VFISS.ini");
            yield return new Product("VFIMD", 0, 60, "Midi AACi", @"[common_documents]SyreVan\Licence Manager\Product VFIMD.ini");

            yield return new Product("VAROX", 0, 60, "Kalamati", @"[common_documents]SyreVan\Licence Manager\Product VAROX.ini");

            // This entry and the four after it use consecutive last letters A to E in their tags,
            // and VHEOX below uses X with the shared display name stem. Each has its own .ini path
            // built from its tag.
            yield return new Product("VHEOA", 0, 60, "Hakol Kalul A", @"[common_documents]SyreVan\Licence Manager\Product VHEOA.ini");
            yield return new Product("VHEOB", 0, 60, "Hakol Kalul B", @"[common_documents]SyreVan\Licence Manager\Product VHEOB.ini");
            yield return new Product("VHEOC", 0, 60, "Hakol Kalul C", @"[common_documents]SyreVan\Licence Manager\Product VHEOC.ini");
            yield return new Product("VHEOD", 0, 60, "Hakol Kalul D", @"[common_documents]SyreVan\Licence Manager\Product VHEOD.ini");
            yield return new Product("VHEOE", 0, 60, "Hakol Kalul E", @"[common_documents]SyreVan\Licence Manager\Product VHEOE.ini");

            yield return new Product("VHEM1", 0, 60, "Maftech Bitzvaim", @"[common_documents]SyreVan\Licence Manager\Product VHEM1.ini");
            yield return new Product("VHEEL", 0, 60, "Efshar Lomar", @"[common_documents]SyreVan\Licence Manager\Product VHEEL.ini");
            yield return new Product("VHESK", 0, 60, "Siman Kriaa", @"[common_documents]SyreVan\Licence Manager\Product VHESK.ini");
            // The only entry whose third argument is 10.
            yield return new Product("VHEBE", 0, 10, "Bemo Enai", @"[common_documents]SyreVan\Licence Manager\Product VHEBE.ini");
            yield return new Product("VHEOX", 0, 60, "Hakol Kalul", @"[common_documents]SyreVan\Licence Manager\Product VHEOX.ini");
            yield return new Product("VHELB", 0, 60, "Letaksher Beheksher", @"[common_documents]SyreVan\Licence Manager\Product VHELB.ini");
            // Last entry in the catalogue. After this yield returns, the next MoveNext reaches the
            // end of the method, so enumeration finishes without logging again.
            yield return new Product("VHEKE", 0, 60, "Keshet", @"[common_documents]SyreVan\Licence Manager\Product VHEKE.ini");
        }

        /// <summary>
        /// Adds any extra .ini files in the "SyreVan\Licence Manager" folder not already protected by the app to the list of protected products.
        /// </summary>
        /// <remarks>
        /// A call to this function is required before reading the Descriptions.ini file, to potentially
        /// add grid sets that are not defined in code, and so ensuring all grid sets installed are
        /// promptable.
        /// </remarks>
        /// <param name="products">
        /// The Products collection. One or more Product objects discovered by this function are added to this collection.
        /// </param>
        public static void AddUnknownGridSets(Products products)
        {
            // Turns the bracketed-prefix form used by the catalogue paths into a real directory
            // path for the lookup below. The path stored on each new product is left in its
            // unexpanded form, matching the catalogue entries, so only this folder lookup needs
            // the expanded path.
            var productString = PathExpander.Expand(@"[common_documents]SyreVan\Licence Manager");
            // Constructing a DirectoryInfo does not touch the disk. The folder's existence is
            // checked only on the next line.
            DirectoryInfo contents = new DirectoryInfo(productString);
            // If the folder is absent, the method returns without adding anything and raises no
            // exception. The caller gets no signal either way, so it should not assume that any
            // entries were added.
            if (contents.Exists)
            {
                // EnumerateFiles yields matches lazily as the loop advances. The pattern fixes the
                // literal text Product V at the start and .ini at the end, with ? wildcards
                // between, which ties discovery to the V-tag naming used by the catalogue's
                // grid-set entries. Files come back in whatever order the file system returns
                // them, which is not guaranteed to be sorted.
                foreach (FileInfo f in contents.EnumerateFiles("Product V????.ini"))
                {
                    // The word Product and its trailing space take up the first eight characters,
                    // so index 8 is the V, and five characters from there form the tag: Product
                    // VENCT.ini gives VENCT. The pattern also matches product venct.ini on
                    // Windows' case-insensitive file system. ToUpper turns that into the same
                    // VENCT the catalogue uses, so Exists compares like with like.
                    var tag = f.Name.Substring(8, 5).ToUpper();
                    // Only tags missing from the collection are added. Entries already present,
                    // including named grid sets from CreateProducts if they were loaded first, are
                    // neither replaced nor duplicated. The same check keeps a second run of this
                    // method from adding a tag it added before.
                    if (!products.Exists(tag))
                    {
                        // The new entry uses the tag-first, five-argument form with 0 and 60, the
                        // values most named grid sets above use. Its display name is built from
                        // the tag, so Product VABCD.ini becomes Grid Set (VABCD). The path is
                        // rebuilt from the tag in an ordinary string, where each doubled backslash
                        // yields one. This gives the same unexpanded text a named entry would
                        // carry, not the file's expanded full name.
                        products.Add(tag,
                            new Product(tag, 0, 60, "Grid Set (" + tag + ")",
                                "[common_documents]SyreVan\\Licence Manager\\Product " + tag + ".ini"));
                    }
                }
            }
        }
    }
}
