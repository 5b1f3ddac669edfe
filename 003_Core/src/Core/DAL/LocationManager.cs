using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Core.BL;
using Core.DL;

namespace Core.DAL
{
    /// <summary>
    /// Data access for locations. A location's ValuePath lists the IDs on the path from the
    /// client's root down to the location itself.
    /// </summary>
    public class LocationManager
    {
        #region Members
        Database db;

        /// <summary>
        /// Returns the count of rows within the Locations table.
        /// </summary>
        public int Count
        {
            get
            {
                return db.LocationCount;
            }
        }
        #endregion

        #region LocationManager
        public LocationManager(Database database)
        {
            db = database;
        }
        #endregion

        #region Save, Get, Delete

        /// <summary>
        /// Returns 0 when db.GetNewNegativeID throws, because the exception is swallowed. Callers
        /// cannot tell that 0 from a real ID.
        /// </summary>
        public int GetNewNegativeLocationID()
        {
            int iNewID = 0;
            try
            {
                iNewID = db.GetNewNegativeID("Location", "LocationID");
            }
            catch (Exception)
            {
            }

            return iNewID;
        }

        /// <summary>
        /// To Update an existing location you need to pass <U>Location.LocationID</U>,otherwise it will try to insert a new one
        /// </summary>
        /// <param name="location">An Object that represents location object</param>
        /// <returns>
        /// <B>0</B> --> Error saving location<br/>
        /// <B>!0(not zero)</B> --> ID of the newly inserted or updated Location
        /// </returns>

        public async Task<int> SaveLocation(Location location)
        {
            int iReturn = 0;

            try
            {
                // A location needs a ClientUID of 1 or more, a non-empty ShortDescription and a
                // nonzero ParentID. A root (ParentID 0) therefore cannot be saved through this
                // method.
                if ((location.ClientUID < 1) ||
                    (string.IsNullOrEmpty(location.ShortDescription)) ||
                    (location.ParentID == 0))
                {
                    throw new Exception("Location Data Incomplete");
                }

                // A single match on the filter fields turns this save into an update of that row.
                // More than one match throws out of DoubleExists.
                Location existingRow = await DoubleExists(location);

                if (existingRow == null)
                {
                    //This Location Does Not Exist, so it can be Inserted
                    location.LocationID = GetNewNegativeLocationID();

                    //set and override the longdescription and valuepath
                    Location parentLocation = GetLocationByLocationID(location.ParentID);
                    if (parentLocation != null)
                    {
                        // Only the immediate parent's ShortDescription is used, not the full
                        // chain. For example, parent "Warehouse" and child "Shelf 3" give
                        // "Warehouse/Shelf 3".
                        location.LongDescription = parentLocation.ShortDescription + "/" + location.ShortDescription;

                        // This is 0 when the client has no active root. The walk below then runs
                        // until it reaches an ancestor whose ParentID is 0.
                        int rootLocationID = await GetRootLocationID(location.ClientUID);

                        Location loc = null;
                        int p = location.ParentID;
                        location.ValuePath = location.ParentID + "/";

                        while (p != rootLocationID)
                        {
                            loc = GetLocationByLocationID(p);
                            location.ValuePath = loc.ParentID + "/" + location.ValuePath;
                            p = loc.ParentID;
                        }

                        // LocationID must already be assigned above, because it ends the path.
                        location.ValuePath = location.ValuePath + location.LocationID;
                    }
                    else
                    {
                        throw new Exception("Cannot find parent location in the database.");
                    }
                }
                else
                {
                    //Update the Row
                    //Not returning duplicate, so can be updated
                    location.LocationID = existingRow.LocationID;
                }

                // Every save flags the row for upload and sets Status to "A", whatever its earlier
                // status was.
                location.RequiresUpload = true;
                location.Status = "A";

                // Only a SaveRow result of exactly 1 counts as success. Any other result returns
                // 0.
                if (db.SaveRow(location) == 1)
                {
                    iReturn = location.LocationID;
                }
                else
                {
                    iReturn = 0;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return iReturn;
        }

        public Task<int> SaveLocationsAsync(IEnumerable<Location> Locations)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.SaveRows(Locations);
            });
        }

        /// <summary>
        /// This function Deletes (Actually just set its Status to D) a row in Locations table witht the matching LocationID
        /// </summary>
        /// <param name="LocationID">PK to delete a speific Location</param>
        /// <returns>
        /// <B>0</B> --> Error or No rows are delete<br/>
        /// <B>1</B> --> Single row was deleted
        /// </returns>
        public int DeleteLocation(int LocationID)
        {
            int iReturn = 0;

            try
            {
                Location location = GetLocationByLocationID(LocationID);
                // Soft delete. A missing location throws here, and that, like any save failure, is
                // swallowed and gives 0.
                location.Status = "D";
                iReturn = db.SaveRow(location);
            }
            catch (Exception)
            {
            }

            return iReturn;
        }

        /// <summary>
        /// Returns Location with Matching LocationID
        /// </summary>
        /// <param name="LocationID">PK for search</param>
        /// <returns>
        /// <B>Location Object</B> --> Location Object with Entire details<br/>
        /// <B>NULL</B> --> If Location does not Exists
        /// </returns>
        public Location GetLocationByLocationID(int LocationID)
        {
            Location location = null;

            location = db.GetLocationByLocationID(LocationID);

            return location;
        }
        #endregion

        #region Get/Match by Filters

        /// <summary>
        /// Returns List of Locations With Matching ParentID
        /// </summary>
        /// <param name="ParentID">FK to search With</param>
        /// <returns>
        /// <B>List of Location</B> --> A List of Location Objects<br/>
        /// <B>Empty</B> --> An Empty List of Location
        /// </returns>
        public Task<List<Location>> GetLocationsByParentIDAsync(int ParentID)
        {
            return Task.Factory.StartNew(() =>
            {
                // Loads every location and filters in memory. Only active rows are returned.
                return db.GetLocations().Where(s => s.ParentID == ParentID && s.Status == "A").ToList();
            });
        }

        /// <summary>
        /// Returns List of parent locations With Matching ParentID and clientUID
        /// </summary>
        /// <param name="ParentID">FK to search With</param>
        /// <returns>
        /// <B>List of Locations</B> --> A List of Location Objects<br/>
        /// <B>NULL</B> --> If no Locations exists
        /// </returns>
        public Task<List<Location>> GetLocationsByParentIDandOwnerID(int ParentID, int OwnerID)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetLocationsByParentIDAndOwnerClientUID(ParentID, OwnerID);
            });
        }

        public async Task<List<int>> GetSubLocationsIDs(int ParentID)
        {
            List<int> locationIDs = new List<int>();

            try
            {
                locationIDs.Add(ParentID);

                // The parent ID is always included. Descendants are added only when the parent row
                // exists, and they are searched only among the same client's active locations.
                Location parentLoc = db.GetLocationByLocationID(ParentID);

                if (parentLoc != null)
                {
                    var allLocations = await GetLocationsByClientUIDAsync(parentLoc.ClientUID);

                    locationIDs.AddRange(GetSubLocationsRecursive(allLocations, ParentID));
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return locationIDs;
        }

        private List<int> GetSubLocationsRecursive(List<Location> allLocations, int parentID)
        {
            List<int> returnList = new List<int>();

            // Depth-first, with siblings ordered by ShortDescription. An inactive location hides
            // its whole subtree.
            foreach (Location item in allLocations.Where(s => s.ParentID == parentID && s.Status == "A").OrderBy(s => s.ShortDescription).ToList())
            {
                returnList.Add(item.LocationID);
                returnList.AddRange(GetSubLocationsRecursive(allLocations, item.LocationID));
            }

            return returnList;
        }

        /// <summary>
        /// Returns List of Locations With Matching ClientUID
        /// </summary>
        /// <param name="ClientUID">FK to search With</param>
        /// <returns>
        /// <B>List of Locations</B> --> A List of Location Objects<br/>
        /// <B>Empty</B> --> An Empty List of Location
        /// </returns>
        public Task<List<Location>> GetLocationsByClientUIDAsync(int ClientUID)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetLocationsByClientUID(ClientUID).Where(s => s.Status == "A").ToList();
            });
        }

        /// <summary>
        /// Returns List of ALL Locations
        /// </summary>
        /// <returns>
        /// <B>List of Location</B> --> A List of Location Objects<br/>
        /// <B>Empty</B> --> An Empty List of Location<br/>
        /// <B>NULL</B> --> If no Locations exists
        /// </returns>
        public Task<List<Location>> GetLocationsAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetLocations();
            });
        }

        /// <summary>
        /// Checks that if a parent with a shortdescription exists on the database.
        /// </summary>
        /// <returns>
        /// <B>true</B> --> If a duplicate exists.<br/>
        /// <B>false</B> --> If no duplicates exists.
        /// </returns>
        public async Task<bool> checkIfLocationExists(string shortDescription, int parentID, int clientUID)
        {
            bool locationExists = false;
            var loc = new Location()
            {
                ShortDescription = shortDescription,
                ParentID = parentID,
                ClientUID = clientUID
            };

            // What counts as a match is decided by GetLocationsByFilter. A null result counts as
            // no match.
            var duplicates = await Task.Factory.StartNew(() =>
            {
                return db.GetLocationsByFilter(loc);
            });

            if (duplicates != null && duplicates.Count > 0)
            {
                locationExists = true;
            }

            return locationExists;
        }
        #endregion

        #region Private Functions

        /// <summary>
        /// Use this function only for particular Location and not Generic Collection or List of Locations
        /// </summary>
        /// <param name="searchLoc">Location that has a <B>single</B> record of matching details</param>
        /// <returns>
        /// <B>Location Object</B> --> The single matching Location<br/>
        /// <B>NULL</B> --> If no matching Location exists
        /// </returns>
        private async Task<Location> DoubleExists(Location searchLoc)
        {
            Location exists = null;

            var retSearch = await Task.Factory.StartNew(() =>
            {
                return db.GetLocationsByFilter(searchLoc);
            });

            if (retSearch != null)
            {
                // More than one match throws rather than picking one, so SaveLocation fails for
                // such data.
                if (retSearch.Count > 1)
                {
                    //HUGE Problem
                    throw new Exception("This Location already has more than 1 duplicates.");
                }
                else if (retSearch.Count == 1)
                {
                    exists = retSearch[0];
                }
            }

            return exists;
        }

        private async Task<int> GetRootLocationID(int ClientUID)
        {
            int rootLocID = 0;

            Location filter = new Location();
            filter.ClientUID = ClientUID;
            filter.Status = "A";
            filter.ParentID = 0;

            // The root is the client's single active location with ParentID 0. No root gives 0,
            // and more than one throws.
            var retSearch = await Task.Factory.StartNew(() =>
            {
                return db.GetLocationsByParentID(0, ClientUID).Where(s => s.Status == "A").ToList();
            });

            if (retSearch != null)
            {
                if (retSearch.Count > 1)
                {
                    throw new Exception("More than 1 root locations.");
                }
                else if (retSearch.Count == 1)
                {
                    rootLocID = retSearch[0].LocationID;
                }
            }

            return rootLocID;
        }

        public async Task<List<int>> GetLocationsListForFilter(int? selectedLocationID, bool includeSubLocations)
        {
            List<int> locationIDsList = new List<int>();

            try
            {
                // Null and 0 both mean no location was selected, and both give an empty list.
                if (selectedLocationID != null && selectedLocationID != 0)
                {
                    if (includeSubLocations)
                    {
                        locationIDsList = await GetSubLocationsIDs((int)selectedLocationID);
                    }
                    else
                    {
                        locationIDsList.Add((int)selectedLocationID);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return locationIDsList;
        }
        #endregion
    }
}
